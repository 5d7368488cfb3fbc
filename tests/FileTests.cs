/*
 * Checks file handling on the main form: opening with its title and four status labels, an error
 * on a file that is no picture, drag and drop, stepping through the folder, save as, close and
 * reloading the file. Each test writes its pictures into a new temporary folder and drives the
 * form through the reflection helpers.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static QAlbum.Tests.Fotka;

namespace QAlbum.Tests
{
	public class FileTests
	{
		[Fact]
		public void Open_shows_the_picture_with_its_status_and_a_file_that_is_no_picture_gives_the_error()
		{
			string dir = NewFolder();
			string a = Picture(dir, "a.png", 40, 30, Color.Red);
			// b.png makes two pictures; the count of 2 shows notes.txt is not counted among them.
			Picture(dir, "b.png", 4, 3, Color.Blue);
			string notes = Path.Combine(dir, "notes.txt");
			File.WriteAllText(notes, "tekst");
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, a);
				Assert.Equal("a.png - fotka", form.Text);
				Assert.Equal(new[] { a, "40 x 30 px", "Format24bppRgb", "Plik 1 / 2" },
					new[] { Status(form, 1), Status(form, 2), Status(form, 3), Status(form, 4) });
				Assert.Equal(new Size(40, 30), Shown(form).Size);
				Assert.True(Get<ToolStripMenuItem>(form, "negatywToolStripMenuItem").Enabled);
				Assert.True(Get<ToolStripButton>(form, "button_nastepny").Enabled);

				// Opening the text file must give one error box and leave the title and path from
				// a.png in place.
				var boxes = Modal(() => Open(form, notes));
				Assert.Equal("Błąd otwierania pliku.", Message(Assert.Single(boxes)));
				Assert.Equal("a.png - fotka", form.Text);
				Assert.Equal(a, Status(form, 1));
			}
		}

		[Fact]
		public void A_file_dragged_onto_the_picture_is_opened()
		{
			string a = Picture(NewFolder(), "a.png", 4, 3, Color.Red);
			using(ScalableDemoForm form = NewForm())
			{
				PictureBox picture = Get<ScalablePictureBox>(form, "scalablePictureBox").PictureBox;
				DataObject data = new DataObject(DataFormats.FileDrop, new[] { a });
				// The protected drag handlers are called by reflection; setting the effect to Copy
				// on drag-over shows the file drop is accepted.
				DragEventArgs over = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
				Call(picture, "OnDragOver", over);
				Assert.Equal(DragDropEffects.Copy, over.Effect);

				Call(picture, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal("a.png - fotka", form.Text);
			}
		}

		[Fact]
		public void Space_and_Backspace_step_through_the_folder_in_name_order_and_wrap()
		{
			// The files are made in the order c, a, b, but stepping follows names: b is 2 of 3,
			// Space goes to c and then wraps to a, and Backspace from a wraps back to c.
			string dir = NewFolder();
			string c = Picture(dir, "c.png", 4, 3, Color.Blue);
			string a = Picture(dir, "a.png", 4, 3, Color.Red);
			string b = Picture(dir, "b.jpg", 4, 3, Color.Lime);
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, b);
				Assert.Equal("Plik 2 / 3", Status(form, 4));
				Key(form, Keys.Space);
				Assert.Equal(new[] { c, "Plik 3 / 3" }, new[] { Status(form, 1), Status(form, 4) });
				Key(form, Keys.Space);
				Assert.Equal(new[] { a, "Plik 1 / 3" }, new[] { Status(form, 1), Status(form, 4) });
				Key(form, Keys.Back);
				Assert.Equal(c, Status(form, 1));
			}
		}

		[Fact]
		public void Save_as_starts_in_the_picture_folder_writes_the_edit_and_opens_it()
		{
			string dir = NewFolder();
			string a = Picture(dir, "a.png", 4, 3, Color.Red);
			string target = Path.Combine(dir, "negatyw.png");
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, a);
				Click(form, "negatywToolStripMenuItem");
				Modal(() => Click(form, "zapiszToolStripMenuItem"), f =>
				{
					// The combo box holding a.png is the dialog's file-name field, and it is given
					// the full target path.
					f.Controls.OfType<ComboBox>().First(box => box.Text == "a.png").Text = target;
					((Button)f.AcceptButton).PerformClick();
				});

				Assert.Equal(dir, Get<SaveFileDialog>(form, "saveFileDialog").InitialDirectory);
				using(Bitmap saved = new Bitmap(target))
					Assert.True(Is(saved.GetPixel(0, 0), 0, 255, 255));
				Assert.Equal("negatyw.png - fotka", form.Text);
			}
		}

		[Fact]
		public void Close_file_clears_the_picture_and_status_and_disables_editing()
		{
			string a = Picture(NewFolder(), "a.png", 4, 3, Color.Red);
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, a);
				Click(form, "negatywToolStripMenuItem");
				Click(form, "zamknijPlikToolStripMenuItem");
				Assert.Null(Shown(form));
				Assert.Null(Edited(form));
				Assert.Equal("fotka", form.Text);
				Assert.True(string.IsNullOrEmpty(Status(form, 1)));
				Assert.False(Get<ToolStripMenuItem>(form, "negatywToolStripMenuItem").Enabled);
				// Closing must also remove the temp_pic file beside the executable.
				Assert.False(File.Exists(Path.Combine(ExeDir, "temp_pic")));
			}
		}

		[Fact]
		public void Undo_all_edits_reloads_the_file()
		{
			string a = Picture(NewFolder(), "a.png", 4, 3, Color.Red);
			using(ScalableDemoForm form = NewForm())
			{
				Open(form, a);
				Click(form, "negatywToolStripMenuItem");
				Click(form, "obróćWPrawo90ToolStripMenuItem");
				Click(form, "wczytajOryginałZdjęciaToolStripMenuItem");
				// After the negative and a turn, reloading gives back the 4x3 size (the turn made
				// it 3x4) and red at (0,0).
				Assert.Equal(new Size(4, 3), Edited(form).Size);
				Assert.True(Is(Shown(form).GetPixel(0, 0), 255, 0, 0));
			}
		}
	}
}
