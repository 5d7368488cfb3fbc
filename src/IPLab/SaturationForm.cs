using System.Drawing;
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

		public Bitmap Image
		{
			get { return this.PreviewImage; }
			set { this.PreviewImage = value; }
		}

		public override IFilter Filter
		{
			get { return new SaturationCorrection((float)this.numericValue.Value / 100f); }
		}
	}
}
