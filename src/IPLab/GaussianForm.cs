using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Rozmycie Gaussa.
	/// </summary>
	public class GaussianForm : FilterForm
	{
		private NumericUpDown numericValue;

		public GaussianForm()
		{
			this.Text = "Rozmycie Gaussa";
			this.numericValue = this.AddValue("Sigma:", 0.5m, 5, 1.4m, 1);
		}

		public override IFilter Filter
		{
			get { return new GaussianBlur((double)this.numericValue.Value); }
		}
	}
}
