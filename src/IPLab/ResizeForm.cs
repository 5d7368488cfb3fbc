using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Skalowanie do zadanej szerokości i wysokości (interpolacja dwuliniowa).
	/// </summary>
	public class ResizeForm : FilterForm
	{
		private const int MaxSize = 10000;

		private NumericUpDown numericWidth;
		private NumericUpDown numericHeight;
		private Size originalSize;

		public ResizeForm()
		{
			this.Text = "Skalowanie";
			this.numericWidth = this.AddValue("Szerokość:", 1, MaxSize, 1, 0);
			this.numericHeight = this.AddValue("Wysokość:", 1, MaxSize, 1, 0);
		}

		/// <summary>
		/// Wymiary obrazu przed skalowaniem; od nich zaczynają się pola.
		/// </summary>
		public Size OriginalSize
		{
			get { return this.originalSize; }
			set
			{
				this.originalSize = value;
				this.numericWidth.Value = Math.Max(1, Math.Min(MaxSize, value.Width));
				this.numericHeight.Value = Math.Max(1, Math.Min(MaxSize, value.Height));
			}
		}

		public override IFilter Filter
		{
			get { return new ResizeBilinear((int)this.numericWidth.Value, (int)this.numericHeight.Value); }
		}
	}
}
