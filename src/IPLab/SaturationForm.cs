using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Zmiana nasycenia (HSL), w procentach.
	/// </summary>
	public class SaturationForm : FilterForm
	{
		private NumericUpDown numericValue;

		public SaturationForm()
		{
			this.Text = "Nasycenie";
			this.numericValue = this.AddValue("Nasycenie (%):", -100, 100, 0, 0);
		}

		public override IFilter Filter
		{
			get { return new SaturationCorrection((float)this.numericValue.Value / 100f); }
		}
	}
}
