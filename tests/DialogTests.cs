/*
 * Drives the main form's dialog-backed menu items against small generated pictures and checks the
 * pixels of the shown result. Each check opens a picture with Open, then clicks the item inside
 * Modal, whose timer hands the dialog that appears to Answer; Answer puts a value into a
 * NumericUpDown and presses OK. Modal returns every box it saw, so a stray warning box shows up in
 * the count. The tests share no state beyond files, and each one makes its own temporary folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static QAlbum.Tests.Fotka;

namespace QAlbum.Tests
{
	public class DialogTests
	{
		[Fact]
		public void Each_dialog_filter_changes_the_picture_as_its_value_says()
		{
			string dir = NewFolder();
			// kolor has one colour, so a filter that treats each channel alike must give the same
			// value on every pixel; the first row adds 50 to 200,100,50 and expects 250,150,100.
			string kolor = Picture(dir, "kolor.png", 8, 8, Color.FromArgb(200, 100, 50));
			// krawedz has a hard edge between x 7 and 8: blurring must lift x 7 above 60 and drop
			// x 8 below 200, and sharpening must push them the other way.
			string krawedz = Picture(dir, "krawedz.png", 16, 8, (x, y) => x < 8 ? Color.FromArgb(60, 60, 60) : Color.FromArgb(200, 200, 200));
			// szum: a 100/104 checkerboard on the left, 200 on the right.
			string szum = Picture(dir, "szum.png", 16, 8, (x, y) => x >= 8 ? Color.FromArgb(200, 200, 200)
				: (x + y) % 2 == 0 ? Color.FromArgb(100, 100, 100) : Color.FromArgb(104, 104, 104));
			// Row 4 lies mid-height in these 8-pixel-high pictures, and the test pictures are gray
			// or are judged on red alone.
			Func<Bitmap, int, int> at = (b, x) => b.GetPixel(x, 4).R;
			// The checkerboard's mean is 102, so x 1..6 must land within 101..103 while x 12, far
			// from the edge, stays at 200; x 0 and 7 are left out because they border the
			// picture's side and the 200 half.
			Func<Bitmap, bool> smoothed = b => Enumerable.Range(1, 6).All(x => at(b, x) >= 101 && at(b, x) <= 103) && at(b, 12) == 200;
			// Each row gives the item's field name, the picture, the dialog control to set, the
			// value for it and the check on the shown picture; numericGreenMax 50 lies below green
			// 100, so that row expects green cut to 0.
			var rows = new[]
			{
				Tuple.Create("zmianaJasnościToolStripMenuItem", kolor, "numericValue", 50m, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 250, 150, 100)))),
				Tuple.Create("nasycenieToolStripMenuItem", kolor, "numericValue", -100m, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Math.Abs(c.R - c.G) <= 1 && Math.Abs(c.G - c.B) <= 1))),
				Tuple.Create("kontrastToolStripMenuItem", kolor, "numericValue", 100m, (Func<Bitmap, bool>)(b => Pixels(b).All(c => c.R > 200 && c.B < 50))),
				Tuple.Create("binaryzacjaToolStripMenuItem", krawedz, "numericValue", 128m, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 0, 0, 0) || Is(c, 255, 255, 255)) && at(b, 7) == 0 && at(b, 8) == 255)),
				Tuple.Create("gaussToolStripMenuItem", krawedz, "numericValue", 2m, (Func<Bitmap, bool>)(b => at(b, 7) > 60 && at(b, 8) < 200)),
				Tuple.Create("wyostrzanieExToolStripMenuItem", krawedz, "numericValue", 2m, (Func<Bitmap, bool>)(b => at(b, 7) < 60 && at(b, 8) > 200)),
				Tuple.Create("obrótDowolnyToolStripMenuItem", kolor, "numericValue", 30m, (Func<Bitmap, bool>)(b => b.Width > 8 && b.Height > 8)),
				Tuple.Create("filtrowanieKanałówToolStripMenuItem", kolor, "numericGreenMax", 50m, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 200, 0, 50)))),
				Tuple.Create("wygładzanieAdaptacyjneToolStripMenuItem", szum, "numericValue", 5m, (Func<Bitmap, bool>)(b => smoothed(b) && at(b, 8) == 200)),
				Tuple.Create("farbaOlejnaToolStripMenuItem", szum, "numericValue", 3m, smoothed),
				Tuple.Create("pikselizacjaToolStripMenuItem", szum, "numericValue", 4m, (Func<Bitmap, bool>)(b => b.GetPixel(0, 0) == b.GetPixel(3, 3) && b.GetPixel(0, 0) == b.GetPixel(3, 0))),
			};
			// One form serves every row, and each Open replaces the picture, so no row depends on
			// an earlier result.
			using(ScalableDemoForm form = NewForm())
			{
				foreach(var row in rows)
				{
					Open(form, row.Item2);
					// The click runs the dialog modally, so without Modal's timer answering it the
					// test would hang.
					var boxes = Modal(() =>
					{
						ToolStripMenuItem item = Get<ToolStripMenuItem>(form, row.Item1);
						// Farba olejna stays hidden, so its handler is called as the item would.
						if(item.Available)
							item.PerformClick();
						else
							Call(form, row.Item1 + "_Click", item, EventArgs.Empty);
					}, Answer(f => Value(f, row.Item3, row.Item4)));
					// Exactly one box means the dialog came up and no message box followed it.
					Assert.Single(boxes);
					Assert.True(row.Item5(Shown(form)), row.Item1);
				}
			}
		}

		[Fact]
		public void Resize_starts_at_the_picture_size_and_gives_the_size_chosen()
		{
			string a = Picture(NewFolder(), "a.png", 8, 6, Color.Red);
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, a);
				decimal width = 0;
				Modal(() => Click(form, "skalowanieToolStripMenuItem"), Answer(f =>
				{
					width = Get<NumericUpDown>(f, "numericWidth").Value;
					Value(f, "numericWidth", 50);
					Value(f, "numericHeight", 40);
				}));
				// The width is read before it is changed, to show that the dialog starts at the
				// picture's width of 8.
				Assert.Equal(8, width);
				Assert.Equal(new Size(50, 40), Shown(form).Size);
			}
		}

		[Fact]
		public void A_picture_that_is_not_24_bit_gets_the_warning_instead_of_the_dialog_and_Cancel_changes_nothing()
		{
			string dir = NewFolder();
			// A 32-bit ARGB picture is not 24-bit, so the item must show the warning instead of
			// its dialog.
			string alpha = Picture(dir, "alpha.png", 4, 3, (x, y) => Color.FromArgb(128, 200, 100, 50), PixelFormat.Format32bppArgb);
			string kolor = Picture(dir, "kolor.png", 4, 3, Color.FromArgb(200, 100, 50));
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, alpha);
				// With no answer given, Modal closes the warning box.
				var boxes = Modal(() => Click(form, "zmianaJasnościToolStripMenuItem"));
				Assert.Equal("Filtr jasności HSL tylko do obrazów kolorowych.", Message(Assert.Single(boxes)));

				Open(form, kolor);
				Modal(() => Click(form, "zmianaJasnościToolStripMenuItem"), f =>
				{
					Value(f, "numericValue", 50);
					((Button)f.CancelButton).PerformClick();
				});
				// After Cancel the pixel still holds 200,100,50 even though 50 was typed in.
				Assert.True(Is(Shown(form).GetPixel(0, 0), 200, 100, 50));
			}
		}
	}
}
