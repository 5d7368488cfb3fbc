using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Wygładzanie adaptacyjne.
	/// </summary>
	public class AdaptiveSmoothForm : FilterForm
	{
		private NumericUpDown numericValue;

		public AdaptiveSmoothForm()
		{
			this.Text = "Wygładzanie adaptacyjne";
			// Whole factors from 1 to 10, starting at 3; the filter takes it as a double.
			this.numericValue = this.AddValue("Współczynnik:", 1, 10, 3, 1);
		}

		public override IFilter Filter
		{
			get { return new AdaptiveSmoothing((double)this.numericValue.Value); }
		}
	}
}
