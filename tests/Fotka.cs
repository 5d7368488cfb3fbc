using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QAlbum;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QAlbum.Tests
{
	/// <summary>
	/// Runs the program's main form as Main does. Under dotnet test Application.ExecutablePath is
	/// the test host, so the shipped settings are laid beside it before each form is made.
	/// </summary>
	static class Fotka
	{
		public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
		const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static ScalableDemoForm NewForm()
		{
			foreach(string cfg in new[] { "cfg_program.xml", "cfg_okno.xml" })
			{
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cfg), Path.Combine(ExeDir, cfg), true);
			}
			return ShowForm();
		}

		public static ScalableDemoForm ShowForm()
		{
			ScalableDemoForm form = new ScalableDemoForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, All).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, All).SetValue(o, value);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, All).Invoke(o, args);
		}

		public static void Click(ScalableDemoForm form, string item)
		{
			Get<ToolStripItem>(form, item).PerformClick();
			Application.DoEvents();
		}

		public static void Key(ScalableDemoForm form, Keys key)
		{
			Call(form, "ScalableDemoForm_KeyDown", form, new KeyEventArgs(key));
			Application.DoEvents();
		}

		public static void Open(ScalableDemoForm form, string path)
		{
			Call(form, "zaladuj_obraz", path);
		}

		/// <summary>The edited picture, as the form holds it.</summary>
		public static Bitmap Edited(ScalableDemoForm form)
		{
			return (Bitmap)Get<PictureBox>(form, "pictureBox_temp").Image;
		}

		/// <summary>The picture shown, which comes from the temp file.</summary>
		public static Bitmap Shown(ScalableDemoForm form)
		{
			return (Bitmap)Get<ScalablePictureBox>(form, "scalablePictureBox").Picture;
		}

		public static string Status(ScalableDemoForm form, int n)
		{
			return Get<ToolStripStatusLabel>(form, "status_" + n).Text;
		}

		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "fotka-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>A picture of one colour, saved as PNG or in the format its name gives.</summary>
		public static string Picture(string dir, string name, int w, int h, Color color)
		{
			return Picture(dir, name, w, h, PixelFormat.Format24bppRgb, b =>
			{
				using(Graphics g = Graphics.FromImage(b))
					g.Clear(color);
			});
		}

		/// <summary>A picture whose pixel (x, y) is paint(x, y).</summary>
		public static string Picture(string dir, string name, int w, int h, Func<int, int, Color> paint,
			PixelFormat format = PixelFormat.Format24bppRgb)
		{
			return Picture(dir, name, w, h, format, b =>
			{
				for(int y = 0; y < h; y++)
					for(int x = 0; x < w; x++)
						b.SetPixel(x, y, paint(x, y));
			});
		}

		static string Picture(string dir, string name, int w, int h, PixelFormat format, Action<Bitmap> paint)
		{
			string path = Path.Combine(dir, name);
			using(Bitmap b = new Bitmap(w, h, format))
			{
				paint(b);
				b.Save(path, name.EndsWith(".gif") ? ImageFormat.Gif : ImageFormat.Png);
			}
			return path;
		}

		/// <summary>The message of a box from MessageBox.Show, which Mono keeps in msgbox_text.</summary>
		public static string Message(Form box)
		{
			FieldInfo text = box.GetType().GetField("msgbox_text", All);
			return text == null ? box.Text : (string)text.GetValue(box);
		}

		/// <summary>
		/// Answers every modal box or dialog that opens while action runs: the box is handed to
		/// answer, or closed. Returns the boxes seen, so that no test hangs on one.
		/// </summary>
		public static List<Form> Modal(Action action, Action<Form> answer = null)
		{
			List<Form> seen = new List<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach(Form f in Application.OpenForms)
				{
					if(!(f is ScalableDemoForm) && f.Visible && !seen.Contains(f))
					{
						seen.Add(f);
						if(answer != null)
							answer(f);
						else
							f.Close();
						break;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return seen;
		}

		/// <summary>Clicks the dialog's OK button after set has put in its values.</summary>
		public static Action<Form> Answer(Action<Form> set)
		{
			return f =>
			{
				set(f);
				((Button)f.AcceptButton).PerformClick();
			};
		}

		public static void Value(Form dialog, string control, decimal value)
		{
			Get<NumericUpDown>(dialog, control).Value = value;
		}

		/// <summary>Handles the window's events until done holds, for at most two seconds.</summary>
		public static void Pump(Func<bool> done)
		{
			for(int i = 0; i < 40 && !done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		/// <summary>The texts of a box's controls.</summary>
		public static string Texts(Control c)
		{
			string s = c.Text;
			foreach(Control child in c.Controls)
				s += "|" + Texts(child);
			return s;
		}

		/// <summary>What the control shows on the screen.</summary>
		public static Bitmap OnScreen(Control c)
		{
			c.Refresh();
			Application.DoEvents();
			Bitmap b = new Bitmap(c.ClientSize.Width, c.ClientSize.Height);
			using(Graphics g = Graphics.FromImage(b))
				g.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, c.ClientSize);
			return b;
		}

		/// <summary>Every pixel of the picture.</summary>
		public static IEnumerable<Color> Pixels(Bitmap b)
		{
			for(int y = 0; y < b.Height; y++)
				for(int x = 0; x < b.Width; x++)
					yield return b.GetPixel(x, y);
		}

		public static bool Is(Color c, int r, int g, int b)
		{
			return c.R == r && c.G == g && c.B == b;
		}
	}
}
