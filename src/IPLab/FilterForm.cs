using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AForge.Imaging.Filters;

namespace IPLab
{
	/// <summary>
	/// Wspólna podstawa okien filtrów: wiersze z wartościami, podgląd i przyciski OK/Anuluj.
	/// </summary>
	public abstract class FilterForm : Form
	{
		private const int PreviewWidth = 200;
		private const int PreviewHeight = 150;
		private const int ContentWidth = 224;
		private const int LabelWidth = 100;
		private const int RowHeight = 26;

		private PictureBox preview = new PictureBox();
		private Panel valuePanel = new Panel();
		private Button buttonOK = new Button();
		private Button buttonCancel = new Button();
		private Bitmap image;
		private Bitmap reduced;

		protected FilterForm()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;

			this.preview.BorderStyle = BorderStyle.FixedSingle;
			this.preview.SizeMode = PictureBoxSizeMode.CenterImage;
			// Two pixels taller than the picture area, for the one-pixel FixedSingle border above
			// and below.
			this.preview.Bounds = new Rectangle(12, 12, ContentWidth, PreviewHeight + 2);
			// Starts with no height; every AddRow makes it RowHeight taller.
			this.valuePanel.Size = new Size(ContentWidth, 0);
			this.valuePanel.TabIndex = 0;

			this.buttonOK.Text = "OK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.TabIndex = 1;
			this.buttonCancel.Text = "Anuluj";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.TabIndex = 2;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;

			this.Controls.AddRange(new Control[] { this.valuePanel, this.buttonOK, this.buttonCancel, this.preview });
			// There is no picture yet, so the first layout leaves the preview hidden.
			this.Arrange();
		}

		/// <summary>
		/// Filtr z wybranymi wartościami; podgląd pokazuje jego działanie.
		/// </summary>
		public abstract IFilter Filter { get; }

		/// <summary>
		/// Obraz, którego pomniejszona kopia służy do podglądu; null - bez podglądu.
		/// </summary>
		public Bitmap Image
		{
			get { return this.image; }
			set
			{
				this.image = value;
				// Only the reduced copy belongs to this form; the bitmap passed in is never
				// disposed here.
				if (this.reduced != null)
					this.reduced.Dispose();
				// The copy is made before Arrange, which decides from it whether the preview is
				// shown.
				this.reduced = value == null ? null : Reduce(value);
				this.Arrange();
				this.UpdatePreview();
			}
		}

		/// <summary>
		/// Pole liczbowe, które po każdej zmianie wartości odświeża podgląd.
		/// </summary>
		protected NumericUpDown CreateNumeric(decimal minimum, decimal maximum, decimal value, int decimals)
		{
			NumericUpDown numeric = new NumericUpDown();
			numeric.DecimalPlaces = decimals;
			// Any number of decimals above zero steps by 0.1.
			numeric.Increment = decimals == 0 ? 1m : 0.1m;
			numeric.Minimum = minimum;
			numeric.Maximum = maximum;
			// Value is set after Minimum and Maximum, since a value outside the range throws.
			numeric.Value = value;
			// Hooked after the starting value is set, so that assignment does not refresh the
			// preview.
			numeric.ValueChanged += delegate { this.UpdatePreview(); };
			return numeric;
		}

		protected NumericUpDown AddValue(string text, decimal minimum, decimal maximum, decimal value, int decimals)
		{
			NumericUpDown numeric = this.CreateNumeric(minimum, maximum, value, decimals);
			this.AddRow(text, numeric);
			return numeric;
		}

		/// <summary>
		/// Dodaje wiersz: opis z lewej, kontrolki obok siebie na pozostałej szerokości.
		/// </summary>
		protected void AddRow(string text, params Control[] controls)
		{
			int y = this.valuePanel.Height;
			Label label = new Label();
			label.Text = text;
			label.Bounds = new Rectangle(0, y + 3, LabelWidth, 20);
			this.valuePanel.Controls.Add(label);
			// Controls share the width right of the label, with 6 pixels between them: one gets
			// (224 - 100) / 1 = 124, two get (224 - 100 - 6) / 2 = 59.
			int width = (ContentWidth - LabelWidth - 6 * (controls.Length - 1)) / controls.Length;
			for (int i = 0; i < controls.Length; i++)
			{
				controls[i].Bounds = new Rectangle(LabelWidth + i * (width + 6), y, width, 20);
				// The count includes the label just added, so tab order follows the order of
				// adding.
				controls[i].TabIndex = this.valuePanel.Controls.Count;
				this.valuePanel.Controls.Add(controls[i]);
			}
			this.valuePanel.Height = y + RowHeight;
			this.Arrange();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The shown picture is disposed only when it is a filter result, so the reduced
				// copy is never disposed twice.
				if (this.preview.Image != null && this.preview.Image != this.reduced)
					this.preview.Image.Dispose();
				if (this.reduced != null)
					this.reduced.Dispose();
				this.reduced = null;
			}
			base.Dispose(disposing);
		}

		private void Arrange()
		{
			int y = 12;
			// Visible reads false until the form is shown, so the test is on the picture itself
			this.preview.Visible = this.reduced != null;
			if (this.reduced != null)
				y = this.preview.Bottom + 10;
			this.valuePanel.Location = new Point(12, y);
			y = this.valuePanel.Bottom + 8;
			// The buttons end at the right edge: Cancel at 224 - 75 = 149, OK 6 pixels left of it
			// at 224 - 156 = 68.
			this.buttonOK.Location = new Point(12 + ContentWidth - 156, y);
			this.buttonCancel.Location = new Point(12 + ContentWidth - 75, y);
			// 12 pixels of margin on each side; below the buttons come 23 pixels of button height
			// plus 12 of margin.
			this.ClientSize = new Size(ContentWidth + 24, y + 35);
		}

		private void UpdatePreview()
		{
			if (this.reduced == null)
				return;
			// Kept so it can be disposed once the new picture is in place.
			Image old = this.preview.Image;
			try
			{
				this.preview.Image = this.Filter.Apply(this.reduced);
			}
			catch (ArgumentException)
			{
				// the filter does not take this pixel format: show the picture unchanged
				this.preview.Image = this.reduced;
			}
			// The reduced copy and a picture that is still shown must stay alive.
			if (old != null && old != this.reduced && old != this.preview.Image)
				old.Dispose();
		}

		/// <summary>
		/// Kopia zmieszczona w polu podglądu, 24 bpp jak po FormatImage.
		/// </summary>
		private static Bitmap Reduce(Bitmap image)
		{
			// Never enlarged, as scale is at most 1: 800 x 600 gives min(0.25, 0.25), so 200 x
			// 150.
			double scale = Math.Min(1.0, Math.Min((double)PreviewWidth / image.Width, (double)PreviewHeight / image.Height));
			// At least 1 pixel, so a 1000 x 1 picture yields 200 x 1 rather than a zero height.
			int width = Math.Max(1, (int)(image.Width * scale));
			int height = Math.Max(1, (int)(image.Height * scale));
			Bitmap reduced = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(reduced))
			{
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
				g.DrawImage(image, 0, 0, width, height);
			}
			return reduced;
		}
	}
}
