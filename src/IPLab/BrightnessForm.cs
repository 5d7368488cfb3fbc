using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Zmiana jasności (HSL).
	/// </summary>
	public class BrightnessForm : FilterForm
	{
		private NumericUpDown numericValue;

		public BrightnessForm()
		{
			this.Text = "Jasność";
			// Whole steps from -255 to 255, starting at 0; cast to int for the filter.
			this.numericValue = this.AddValue("Jasność:", -255, 255, 0, 0);
		}

		public override IFilter Filter
		{
			get { return new BrightnessCorrection((int)this.numericValue.Value); }
		}
	}
}
