/*
 * Checks the menu items that change the picture without a dialog, plus turns and flips, by opening
 * generated pictures and testing the shown result's size and pixels. Each row reopens its picture,
 * so every edit starts from the file. Two further tests cover an edit after a resize and gray
 * scale on an 8-bit indexed GIF.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;
using static QAlbum.Tests.Fotka;

namespace QAlbum.Tests
{
	public class EditTests
	{
		[Fact]
		public void Turns_and_flips_move_the_corner_pixel()
		{
			// Tracking the one red pixel at (0,0) shows the direction: the first row moves it to
			// the top right of the 2x3 result, the second to the bottom left, and the flips move
			// it to (2,0) and (0,1) without changing the 3x2 size.
			string a = Picture(NewFolder(), "a.png", 3, 2, (x, y) => x == 0 && y == 0 ? Color.Red : Color.White);
			var rows = new[]
			{
				Tuple.Create("obróćWPrawo90ToolStripMenuItem", new Size(2, 3), new Point(1, 0)),
				Tuple.Create("obróćWLewoToolStripMenuItem", new Size(2, 3), new Point(0, 2)),
				Tuple.Create("przerzućOśXToolStripMenuItem", new Size(3, 2), new Point(2, 0)),
				Tuple.Create("przerzućOśYToolStripMenuItem", new Size(3, 2), new Point(0, 1)),
			};
			using(ScalableDemoForm form = NewForm())
			{
				foreach(var row in rows)
				{
					// The picture is reopened for each row, because every edit acts on the current
					// picture.
					Open(form, a);
					Click(form, row.Item1);
					Bitmap shown = Shown(form);
					Assert.Equal(row.Item2, shown.Size);
					Assert.True(Is(shown.GetPixel(row.Item3.X, row.Item3.Y), 255, 0, 0), row.Item1);
				}
			}
		}

		[Fact]
		public void Each_one_click_filter_changes_the_picture_as_its_name_says()
		{
			string dir = NewFolder();
			// kolor: one colour; krawedz: 60 gray on the left, 200 on the right, an edge between x 7 and 8.
			string kolor = Picture(dir, "kolor.png", 8, 8, Color.FromArgb(200, 100, 50));
			string krawedz = Picture(dir, "krawedz.png", 16, 8, (x, y) => x < 8 ? Color.FromArgb(60, 60, 60) : Color.FromArgb(200, 200, 200));
			Func<Bitmap, int, int> at = (b, x) => b.GetPixel(x, 4).R;
			// The check also needs at least one 0 and one 255, so an all-black or all-white result
			// fails.
			Func<Bitmap, bool> blackAndWhite = b => Pixels(b).All(c => Is(c, 0, 0, 0) || Is(c, 255, 255, 255))
				&& Pixels(b).Any(c => c.R == 0) && Pixels(b).Any(c => c.R == 255);
			// Columns 0 and 15 lie far from the edge and must keep 60 and 200, while the edge
			// columns must blend.
			Func<Bitmap, bool> smooth = b => at(b, 0) == 60 && at(b, 15) == 200 && at(b, 7) > 60 && at(b, 8) < 200;
			// Flat areas must give 0, and some column from 6 to 9, around the edge, must be
			// nonzero.
			Func<Bitmap, bool> edge = b => at(b, 0) == 0 && at(b, 15) == 0 && Enumerable.Range(6, 4).Any(x => at(b, x) > 0);
			// On kolor the gray row's 116 equals the integer mean (200+100+50)/3, and the negative
			// row's 55,155,205 is 255 minus each channel.
			var rows = new[]
			{
				Tuple.Create("redToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 200, 0, 0)))),
				Tuple.Create("greenToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 0, 100, 0)))),
				Tuple.Create("blueToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 0, 0, 50)))),
				Tuple.Create("usuńKanałRToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 0, 100, 50)))),
				Tuple.Create("usuńKanałGToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 200, 0, 50)))),
				Tuple.Create("usuńKanałBToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 200, 100, 0)))),
				Tuple.Create("skalaSzarościToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 116, 116, 116)))),
				Tuple.Create("negatywToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => Is(c, 55, 155, 205)))),
				Tuple.Create("sepiaToolStripMenuItem", kolor, (Func<Bitmap, bool>)(b => Pixels(b).All(c => c.R > c.G && c.G > c.B && c.B > 50))),
				Tuple.Create("floydSteinbergToolStripMenuItem", krawedz, blackAndWhite),
				Tuple.Create("stevensonArceToolStripMenuItem", krawedz, blackAndWhite),
				Tuple.Create("stuckiToolStripMenuItem", krawedz, blackAndWhite),
				Tuple.Create("jarvisJudiceNinkeToolStripMenuItem", krawedz, blackAndWhite),
				Tuple.Create("usrednianieToolStripMenuItem", krawedz, smooth),
				Tuple.Create("rozmycieToolStripMenuItem", krawedz, smooth),
				Tuple.Create("wyostrzanieToolStripMenuItem", krawedz, (Func<Bitmap, bool>)(b => at(b, 0) == 60 && at(b, 7) < 60 && at(b, 8) > 200)),
				Tuple.Create("pokażKrawędzieToolStripMenuItem", krawedz, edge),
				Tuple.Create("jednorodnośćToolStripMenuItem", krawedz, edge),
				Tuple.Create("różnicaToolStripMenuItem", krawedz, edge),
				Tuple.Create("sobelToolStripMenuItem", krawedz, edge),
				Tuple.Create("cannyToolStripMenuItem", krawedz, edge),
				Tuple.Create("drganiaToolStripMenuItem", krawedz, (Func<Bitmap, bool>)(b => at(b, 0) == 60 && at(b, 15) == 200
					&& Pixels(b).All(c => Is(c, 60, 60, 60) || Is(c, 200, 200, 200)))),
			};
			using(ScalableDemoForm form = NewForm())
			{
				foreach(var row in rows)
				{
					// Reopening resets the picture, and Click pumps events so the shown picture is
					// updated before the check.
					Open(form, row.Item2);
					Click(form, row.Item1);
					Assert.True(row.Item3(Shown(form)), row.Item1);
				}
			}
		}

		[Fact]
		public void Negative_after_a_resize_is_the_negative_of_the_resized_picture()
		{
			// Resized to a larger size: to a smaller one the old fault aborted the whole test host.
			string a = Picture(NewFolder(), "a.png", 40, 30, Color.FromArgb(200, 100, 50));
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, a);
				// The resize dialog is answered with 80x60, twice the 40x30 picture.
				Modal(() => Click(form, "skalowanieToolStripMenuItem"), Answer(f =>
				{
					Value(f, "numericWidth", 80);
					Value(f, "numericHeight", 60);
				}));
				Click(form, "negatywToolStripMenuItem");
				Assert.Equal(new Size(80, 60), Shown(form).Size);
				// Pixel (70,50) lies beyond the old 40x30 bounds, so its negative colour shows
				// that the negative acted on the resized picture.
				Assert.True(Is(Shown(form).GetPixel(70, 50), 55, 155, 205));
			}
		}

		[Fact]
		public void Gray_scale_of_an_8_bit_picture_is_its_gray_picture()
		{
			string gif = Picture(NewFolder(), "a.gif", 8, 8, (x, y) => Color.FromArgb(200, 100, 50));
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, gif);
				// Saving as GIF gives an 8-bit indexed picture, which the third status label
				// reports.
				Assert.Equal("Format8bppIndexed", Status(form, 3));
				// The palette may shift the colour, so the expected gray is taken from the edited
				// picture's own pixel before the click rather than from 200,100,50.
				Color c = Edited(form).GetPixel(3, 3);
				Click(form, "skalaSzarościToolStripMenuItem");
				int mean = (c.R + c.G + c.B) / 3;
				Assert.True(Is(Shown(form).GetPixel(3, 3), mean, mean, mean));
			}
		}
	}
}
