using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Efekt farby olejnej.
	/// </summary>
	public class OilPaintingForm : FilterForm
	{
		private NumericUpDown numericValue;

		public OilPaintingForm()
		{
			this.Text = "Farba olejna";
			this.numericValue = this.AddValue("Rozmiar pędzla:", 3, 21, 5, 0);
		}

		public override IFilter Filter
		{
			get { return new OilPainting((int)this.numericValue.Value); }
		}
	}
}
