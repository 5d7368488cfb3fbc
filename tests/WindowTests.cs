/*
 * Tests drive the photo viewer's main window through its menus and read its private fields by name
 * with the Fotka helpers. Modal runs an action and returns the dialogs it raised, and Answer can
 * fill one in first. The window and program settings files beside the executable are shared
 * between starts: exit writes the window's bounds and last file, and the next ShowForm reads them
 * back.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static QAlbum.Tests.Fotka;

namespace QAlbum.Tests
{
	public class WindowTests
	{
		[Fact]
		public void Start_applies_the_shipped_settings_without_an_error_box()
		{
			ScalableDemoForm form = null;
			// form is assigned inside the lambda so it can still be disposed after Modal returns;
			// an empty result means startup raised no dialog.
			var boxes = Modal(() => form = NewForm());
			using(form)
			{
				Assert.Empty(boxes);
				Assert.Equal("fotka", form.Text);
				// The shipped slideshow delay of 3 seconds gives the timer 3000 ms.
				Assert.Equal(3000, Get<System.Windows.Forms.Timer>(form, "licznik").Interval);
				Assert.False(Get<NotifyIcon>(form, "notifyIcon").Visible);
				Assert.Equal(new Rectangle(100, 100, 920, 520), form.Bounds);
				Assert.False(Get<ToolStripMenuItem>(form, "negatywToolStripMenuItem").Enabled);
			}

			// Without the program's settings file the error is shown and the show keeps its 3 s.
			File.Delete(Path.Combine(ExeDir, "cfg_program.xml"));
			// boxes is reassigned, so only dialogs from this second start are checked.
			boxes = Modal(() => form = ShowForm());
			using(form)
			{
				Assert.Equal("Błąd ładowania pliku konfiguracyjnego.", Message(Assert.Single(boxes)));
				Assert.Equal(3000, Get<System.Windows.Forms.Timer>(form, "licznik").Interval);
			}
		}

		[Fact]
		public void Exit_keeps_the_window_and_the_last_file_and_the_next_start_reopens_it()
		{
			// A 4x3 red picture in a fresh folder, so its pixel (0,0) must read 255, 0, 0 when
			// reopened.
			string a = Picture(NewFolder(), "a.png", 4, 3, Color.Red);
			ScalableDemoForm form = NewForm();
			Open(form, a);
			// The negative is toggled before exit, yet the reopened picture is expected red, not
			// inverted.
			Click(form, "negatywToolStripMenuItem");
			form.Bounds = new Rectangle(30, 40, 700, 500);
			Click(form, "wyjścieToolStripMenuItem");

			Assert.False(File.Exists(Path.Combine(ExeDir, "temp_pic")));
			using(ScalableDemoForm next = ShowForm())
			{
				Assert.Equal(new Rectangle(30, 40, 700, 500), next.Bounds);
				// This item reopens the last file, which sets the title to "a.png - fotka".
				Click(next, "pliksciezkaToolStripMenuItem");
				Assert.Equal("a.png - fotka", next.Text);
				Assert.True(Is(Shown(next).GetPixel(0, 0), 255, 0, 0));
			}

			// Where the window's place cannot be written, exit says so and still closes.
			string cfg = Path.Combine(ExeDir, "cfg_okno.xml");
			form = NewForm();
			File.Delete(cfg);
			// A directory with the settings file's name makes writing the window's place fail.
			Directory.CreateDirectory(cfg);
			try
			{
				var boxes = Modal(() => Click(form, "wyjścieToolStripMenuItem"));
				Assert.StartsWith("uwaga błąd!", Message(Assert.Single(boxes)));
				Assert.True(form.IsDisposed);
			}
			finally
			{
				// Removing the directory lets later starts write the window file again.
				Directory.Delete(cfg);
			}
		}

		[Fact]
		public void Settings_saved_by_the_dialog_are_applied_at_once_and_Cancel_keeps_them()
		{
			using(ScalableDemoForm form = NewForm())
			{
				var boxes = Modal(() => Click(form, "ustawieniaToolStripMenuItem"), Answer(f =>
				{
					// One second in the dialog becomes a 1000 ms timer interval.
					Value(f, "numeric_slajd_czas", 1);
					Get<CheckBox>(f, "checkBox_slajd_powtarzaj").Checked = false;
					Get<CheckBox>(f, "checkBox_sys_tray_ikona").Checked = true;
				}));
				Assert.IsType<opcje>(Assert.Single(boxes));
				Assert.Equal(1000, Get<System.Windows.Forms.Timer>(form, "licznik").Interval);
				Assert.False(Get<bool>(form, "slajd_powtarzaj"));
				Assert.True(Get<NotifyIcon>(form, "notifyIcon").Visible);

				decimal shown = 0;
				// No Answer wrapper here, so the callback reads the shown value itself and then
				// cancels.
				Modal(() => Click(form, "ustawieniaToolStripMenuItem"), f =>
				{
					shown = Get<NumericUpDown>(f, "numeric_slajd_czas").Value;
					Value(f, "numeric_slajd_czas", 9);
					((Button)f.CancelButton).PerformClick();
				});
				Assert.Equal(1, shown);
				Assert.Equal(1000, Get<System.Windows.Forms.Timer>(form, "licznik").Interval);
			}
		}

		[Fact]
		public void About_box_names_the_program_and_OK_closes_it()
		{
			using(ScalableDemoForm form = NewForm())
			{
				var boxes = Modal(() => Click(form, "oProgramieToolStripMenuItem"), Answer(f => { }));
				Form about = Assert.IsType<o_programie>(Assert.Single(boxes));
				Assert.Contains("fotka", Texts(about));
				// Answer's OK hides the box rather than leaving it on screen.
				Assert.False(about.Visible);
			}
		}

		[Fact]
		public void Minimized_it_waits_in_the_tray_a_click_there_restores_it_and_closing_takes_the_icon_down()
		{
			using(ScalableDemoForm form = NewForm())
			{
				// Only a window manager minimizes a window.
				Process wm = Process.Start("openbox");
				try
				{
					Thread.Sleep(1000);
					NotifyIcon tray = Get<NotifyIcon>(form, "notifyIcon");
					form.WindowState = FormWindowState.Minimized;
					Pump(() => form.WindowState == FormWindowState.Minimized);
					Assert.Equal(FormWindowState.Minimized, form.WindowState);
					// The taskbar button stays while the tray icon is still off.
					Assert.True(form.ShowInTaskbar);

					// Setting the field and calling the apply method switches the tray icon on
					// without the dialog.
					Set(form, "sys_tray_ikona", true);
					Call(form, "zastosuj_XML_OPCJE");
					Assert.True(tray.Visible);
					Call(form, "notifyIcon_MouseClick", tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
					Pump(() => form.WindowState == FormWindowState.Normal);
					Assert.Equal(FormWindowState.Normal, form.WindowState);

					// Closing takes down the tray icon shown always.
					Click(form, "zamknijToolStripMenuItem");
					Assert.False(tray.Visible);
				}
				finally
				{
					// Killing the window manager in finally keeps it from outliving the test.
					wm.Kill();
				}
			}
		}
	}
}
