using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Pikselizacja.
	/// </summary>
	public class PixelateForm : FilterForm
	{
		private NumericUpDown numericValue;

		public PixelateForm()
		{
			this.Text = "Pikselizacja";
			this.numericValue = this.AddValue("Rozmiar piksela:", 2, 32, 8, 0);
		}

		public override IFilter Filter
		{
			get { return new Pixellate((int)this.numericValue.Value); }
		}
	}
}
