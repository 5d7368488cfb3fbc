using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Wyostrzanie filtrem Gaussa.
	/// </summary>
	public class SharpenExForm : FilterForm
	{
		private NumericUpDown numericValue;

		public SharpenExForm()
		{
			this.Text = "Wyostrzanie";
			this.numericValue = this.AddValue("Sigma:", 0.5m, 5, 1.4m, 1);
		}

		public override IFilter Filter
		{
			get { return new GaussianSharpen((double)this.numericValue.Value); }
		}
	}
}
