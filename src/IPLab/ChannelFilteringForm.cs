using System.Drawing;
using System.Windows.Forms;
using AForge;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Filtrowanie kanałów: wartości spoza zakresu min.-maks. danego kanału są zerowane.
	/// </summary>
	public class ChannelFilteringForm : FilterForm
	{
		private NumericUpDown numericRedMin;
		private NumericUpDown numericRedMax;
		private NumericUpDown numericGreenMin;
		private NumericUpDown numericGreenMax;
		private NumericUpDown numericBlueMin;
		private NumericUpDown numericBlueMax;

		public ChannelFilteringForm()
		{
			this.Text = "Filtrowanie kanałów";
			// The empty description keeps the min. and maks. headers above the two number columns.
			this.AddRow("", Header("min."), Header("maks."));
			// Every range starts as the full 0 to 255, so at first no value falls outside it.
			this.numericRedMin = this.CreateNumeric(0, 255, 0, 0);
			this.numericRedMax = this.CreateNumeric(0, 255, 255, 0);
			this.AddRow("Czerwony:", this.numericRedMin, this.numericRedMax);
			this.numericGreenMin = this.CreateNumeric(0, 255, 0, 0);
			this.numericGreenMax = this.CreateNumeric(0, 255, 255, 0);
			this.AddRow("Zielony:", this.numericGreenMin, this.numericGreenMax);
			this.numericBlueMin = this.CreateNumeric(0, 255, 0, 0);
			this.numericBlueMax = this.CreateNumeric(0, 255, 255, 0);
			this.AddRow("Niebieski:", this.numericBlueMin, this.numericBlueMax);
		}

		public override IFilter Filter
		{
			get
			{
				// Each IntRange is min., maks. of one channel, in the order red, green, blue.
				return new ChannelFiltering(
					new IntRange((int)this.numericRedMin.Value, (int)this.numericRedMax.Value),
					new IntRange((int)this.numericGreenMin.Value, (int)this.numericGreenMax.Value),
					new IntRange((int)this.numericBlueMin.Value, (int)this.numericBlueMax.Value));
			}
		}

		/// <summary>
		/// Bottom-aligned so each header sits right above its column of fields.
		/// </summary>
		private static Label Header(string text)
		{
			Label label = new Label();
			label.Text = text;
			label.TextAlign = ContentAlignment.BottomCenter;
			return label;
		}
	}
}
