using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Binaryzacja z zadanym progiem.
	/// </summary>
	public class ThresholdForm : FilterForm
	{
		private NumericUpDown numericValue;

		public ThresholdForm()
		{
			this.Text = "Binaryzacja";
			this.numericValue = this.AddValue("Próg:", 0, 255, 128, 0);
		}

		public override IFilter Filter
		{
			get { return new Threshold((int)this.numericValue.Value); }
		}
	}
}
