using System;
using System.Drawing;
using System.Windows.Forms;

namespace QAlbum
{
	/// <summary>
	/// Obszar obrazu: pokazuje cały obraz dopasowany do obszaru i wyśrodkowany; + i - powiększają
	/// i pomniejszają, strzałki przewijają powiększony obraz.
	/// </summary>
	public class ScalablePictureBox : UserControl
	{
		private FocusPictureBox pictureBox = new FocusPictureBox();
		// 1 = dopasowany do obszaru; każde + mnoży, każde - dzieli przez 1.25.
		private double zoom = 1;

		public ScalablePictureBox()
		{
			this.AutoScroll = true;
			this.pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox.AllowDrop = true;
			// The picture covers most of the area, so a drag over it is passed on as the
			// control's own.
			this.pictureBox.DragOver += delegate(object sender, DragEventArgs e) { this.OnDragOver(e); };
			this.pictureBox.DragDrop += delegate(object sender, DragEventArgs e) { this.OnDragDrop(e); };
			this.pictureBox.KeyDown += new KeyEventHandler(this.pictureBox_KeyDown);
			this.Controls.Add(this.pictureBox);
		}

		public PictureBox PictureBox
		{
			get { return this.pictureBox; }
		}

		/// <summary>
		/// The picture shown. Setting it, null included, disposes the one held before, which
		/// releases the file it was loaded from.
		/// </summary>
		public Image Picture
		{
			get { return this.pictureBox.Image; }
			set
			{
				Image stary = this.pictureBox.Image;
				this.pictureBox.Image = value;
				if(stary != null && stary != value)
				{
					stary.Dispose();
				}
				this.zoom = 1;
				this.ulozObraz();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			// Placed first: the base layout would scroll the focused picture into view at its old place.
			this.ulozObraz();
			base.OnResize(e);
		}

		private void pictureBox_KeyDown(object sender, KeyEventArgs e)
		{
			Point p = this.AutoScrollPosition;
			switch(e.KeyCode)
			{
				case Keys.Add:
				case Keys.Oemplus:
					this.zoom *= 1.25;
					this.ulozObraz();
					break;
				case Keys.Subtract:
				case Keys.OemMinus:
					this.zoom /= 1.25;
					this.ulozObraz();
					break;
				case Keys.Left:
					this.AutoScrollPosition = new Point(-p.X - 20, -p.Y);
					break;
				case Keys.Right:
					this.AutoScrollPosition = new Point(-p.X + 20, -p.Y);
					break;
				case Keys.Up:
					this.AutoScrollPosition = new Point(-p.X, -p.Y - 20);
					break;
				case Keys.Down:
					this.AutoScrollPosition = new Point(-p.X, -p.Y + 20);
					break;
			}
		}

		/// <summary>
		/// Sizes the picture to the area, keeping its aspect ratio; a smaller picture keeps its
		/// own size. Whatever is smaller than the area is centred, the rest scrolls.
		/// </summary>
		private void ulozObraz()
		{
			Image obraz = this.pictureBox.Image;
			if(obraz == null)
			{
				this.pictureBox.Bounds = Rectangle.Empty;
				return;
			}
			Size obszar = this.ClientSize;
			double skala = Math.Min(1.0, Math.Min((double)obszar.Width / obraz.Width, (double)obszar.Height / obraz.Height));
			int w = Math.Max(1, (int)(obraz.Width * skala * this.zoom));
			int h = Math.Max(1, (int)(obraz.Height * skala * this.zoom));
			Point p = this.AutoScrollPosition;
			int x = w < obszar.Width ? (obszar.Width - w) / 2 : p.X;
			int y = h < obszar.Height ? (obszar.Height - h) / 2 : p.Y;
			this.pictureBox.Bounds = new Rectangle(x, y, w, h);
		}

		/// <summary>
		/// A picture box that takes the focus and the arrow keys.
		/// </summary>
		private class FocusPictureBox : PictureBox
		{
			public FocusPictureBox()
			{
				this.SetStyle(ControlStyles.Selectable, true);
				this.TabStop = true;
				// libgdiplus draws nothing of a 24-bit picture at its own size into the back buffer.
				this.DoubleBuffered = false;
			}

			protected override bool IsInputKey(Keys keyData)
			{
				switch(keyData)
				{
					case Keys.Left:
					case Keys.Right:
					case Keys.Up:
					case Keys.Down:
						return true;
				}
				return base.IsInputKey(keyData);
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				this.Focus();
				base.OnMouseDown(e);
			}
		}
	}
}
