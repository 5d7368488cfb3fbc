using System.Drawing;
using System.Windows.Forms;

namespace QAlbum
{
	/// <summary>
	/// Okno "O programie".
	/// </summary>
	public class o_programie : Form
	{
		public o_programie()
		{
			this.Text = "O programie";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			// Fixed size; the controls below are placed by absolute bounds inside 300 x 120.
			this.ClientSize = new Size(300, 120);

			Label label_nazwa = new Label();
			label_nazwa.Text = "fotka";
			label_nazwa.Font = new Font(this.Font.FontFamily, 14, FontStyle.Bold);
			label_nazwa.Bounds = new Rectangle(12, 12, 276, 28);
			Label label_opis = new Label();
			label_opis.Text = "Przeglądarka i edytor zdjęć.";
			label_opis.Bounds = new Rectangle(12, 48, 276, 20);
			Button button_ok = new Button();
			button_ok.Text = "OK";
			button_ok.Bounds = new Rectangle(213, 86, 75, 23);
			button_ok.DialogResult = DialogResult.OK;
			this.AcceptButton = button_ok;
			// OK is also the cancel button, so Esc closes the window just as Enter does.
			this.CancelButton = button_ok;

			this.Controls.AddRange(new Control[] { label_nazwa, label_opis, button_ok });
		}
	}
}
