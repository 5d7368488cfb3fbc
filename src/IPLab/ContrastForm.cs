using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Zmiana kontrastu.
	/// </summary>
	public class ContrastForm : FilterForm
	{
		private NumericUpDown numericValue;

		public ContrastForm()
		{
			this.Text = "Kontrast";
			// Whole steps from -127 to 127, starting at 0; cast to int for the filter.
			this.numericValue = this.AddValue("Kontrast:", -127, 127, 0, 0);
		}

		public override IFilter Filter
		{
			get { return new ContrastCorrection((int)this.numericValue.Value); }
		}
	}
}
