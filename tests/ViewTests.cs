/*
 * Checks how the picture area lays out and moves the picture, and how the slideshow behaves. A
 * small picture is shown at its own size and centred, while a large one is fitted to the area with
 * its proportions kept. The Add key zooms and the arrow keys scroll. F11 starts a full-screen
 * slideshow, each timer tick advances it, and Escape gives the window back; several checks read
 * the pixels actually on the screen with OnScreen, so the form must really be shown.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static QAlbum.Tests.Fotka;

namespace QAlbum.Tests
{
	public class ViewTests
	{
		[Fact]
		public void A_large_picture_fits_the_area_and_plus_and_the_arrows_zoom_and_scroll_it()
		{
			string dir = NewFolder();
			string large = Picture(dir, "duzy.png", 2000, 1000, Color.Green);
			string small = Picture(dir, "maly.png", 40, 30, Color.Green);
			using(ScalableDemoForm form = NewForm())
			{
				ScalablePictureBox area = Get<ScalablePictureBox>(form, "scalablePictureBox");
				PictureBox picture = area.PictureBox;
				Open(form, small);
				Assert.Equal(new Size(40, 30), picture.Size);
				// A picture smaller than the area is centred horizontally.
				Assert.Equal((area.ClientSize.Width - 40) / 2, picture.Left);
				// Color.Green is 0,128,0 and is read from the screen, not from the bitmap.
				Assert.True(Is(OnScreen(picture).GetPixel(20, 15), 0, 128, 0));

				Open(form, large);
				Assert.True(picture.Width <= area.ClientSize.Width && picture.Height <= area.ClientSize.Height);
				Assert.True(picture.Width == area.ClientSize.Width || picture.Height == area.ClientSize.Height);
				// The 2000x1000 picture keeps its ratio of 2, compared to one decimal place.
				Assert.Equal(2.0, (double)picture.Width / picture.Height, 1);

				int fitted = picture.Width;
				// Four presses of Add must zoom past the area's width, so a scroll range exists
				// for Right to use.
				for(int i = 0; i < 4; i++)
					Call(picture, "OnKeyDown", new KeyEventArgs(Keys.Add));
				Assert.True(picture.Width > area.ClientSize.Width && picture.Width > fitted);
				Call(picture, "OnKeyDown", new KeyEventArgs(Keys.Right));
				// Once the area has scrolled right, AutoScrollPosition.X is negative.
				Assert.True(area.AutoScrollPosition.X < 0);
			}
		}

		[Fact]
		public void Slideshow_is_full_screen_advances_on_each_tick_and_Esc_gives_the_window_back()
		{
			string dir = NewFolder();
			string a = Picture(dir, "a.png", 200, 150, Color.Red);
			Picture(dir, "b.png", 200, 150, Color.Blue);
			using(ScalableDemoForm form = NewForm())
			{
				// At full screen the picture reaches below the area of this window.
				form.Bounds = new Rectangle(0, 0, 500, 350);
				Open(form, a);
				// The window's bounds are kept so the test can check that Escape restores them.
				Rectangle window = form.Bounds;
				Key(form, Keys.F11);
				// A click on the picture selects it.
				Get<ScalablePictureBox>(form, "scalablePictureBox").PictureBox.Select();
				Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
				Assert.Equal(Screen.FromControl(form).Bounds, form.Bounds);
				Assert.False(Get<MenuStrip>(form, "menuStrip1").Visible);
				Assert.False(Get<ToolStrip>(form, "toolStrip1").Visible);
				Assert.True(Get<Label>(form, "label_pokaz_esc").Visible);

				// The tick handler is called directly instead of waiting for the timer's interval.
				Call(form, "licznik_Tick", null, null);
				Assert.Equal("Plik 2 / 2", Status(form, 4));

				Key(form, Keys.Escape);
				Assert.Equal(window, form.Bounds);
				ScalablePictureBox area = Get<ScalablePictureBox>(form, "scalablePictureBox");
				Bitmap shown = OnScreen(area);
				// top is where the 150-pixel-high picture starts when it is centred again; the
				// pixel just inside must be blue and the one just above must not.
				int top = (area.ClientSize.Height - 150) / 2;
				Assert.True(Is(shown.GetPixel(area.ClientSize.Width / 2, top + 1), 0, 0, 255));
				Assert.False(Is(shown.GetPixel(area.ClientSize.Width / 2, top - 2), 0, 0, 255));
				// No vertical scroll bar shows that the picture was fitted to the window again and
				// not left at its full-screen size.
				Assert.False(area.VerticalScroll.Visible);
				Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
				Assert.True(Get<MenuStrip>(form, "menuStrip1").Visible);
				Assert.False(Get<Timer>(form, "licznik").Enabled);
			}
		}

		[Fact]
		public void Slideshow_without_repeat_ends_after_the_last_picture_and_needs_an_open_picture()
		{
			string dir = NewFolder();
			Picture(dir, "a.png", 4, 3, Color.Red);
			string b = Picture(dir, "b.png", 4, 3, Color.Blue);
			using(ScalableDemoForm form = NewForm())
			{
				Rectangle window = form.Bounds;
				// With no picture open, starting the slideshow must leave the window as it was.
				Click(form, "rozpocznijPokazSlajdówToolStripMenuItem");
				Assert.Equal(window, form.Bounds);
				Assert.False(Get<Label>(form, "label_pokaz_esc").Visible);

				// The field is set by reflection, and b is the last picture, so the next tick ends
				// the show with a message while b stays shown.
				Set(form, "slajd_powtarzaj", false);
				Open(form, b);
				Key(form, Keys.F11);
				var boxes = Modal(() => Call(form, "licznik_Tick", null, null));
				Assert.Equal("Koniec pokazu.", Message(Assert.Single(boxes)));
				Assert.Equal(window, form.Bounds);
				Assert.Equal(b, Status(form, 1));
				Assert.True(Get<MenuStrip>(form, "menuStrip1").Visible);
			}
		}
	}
}
