using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace QAlbum
{
	/// <summary>
	/// Ustawienia programu, zapisywane w cfg_program.xml obok pliku programu.
	/// </summary>
	public class opcje : Form
	{
		private NumericUpDown numeric_slajd_czas = new NumericUpDown();
		private CheckBox checkBox_slajd_powtarzaj = new CheckBox();
		private CheckBox checkBox_sys_tray_ikona = new CheckBox();
		private CheckBox checkBox_mini_taskbar = new CheckBox();
		private CheckBox checkBox_mini_systray = new CheckBox();
		/// <summary>
		/// Kept next to the executable, so the settings belong to the program folder, not to a
		/// user.
		/// </summary>
		private string plik_cfg_programu = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "cfg_program.xml");

		public opcje()
		{
			this.Text = "Ustawienia programu";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(360, 200);

			Label label_czas = new Label();
			label_czas.Text = "Czas wyświetlania slajdu (s):";
			label_czas.Bounds = new Rectangle(12, 14, 200, 20);
			this.numeric_slajd_czas.Bounds = new Rectangle(220, 12, 70, 20);
			// Timer.Interval refuses 0, so a slide lasts at least a second.
			this.numeric_slajd_czas.Minimum = 1;
			this.numeric_slajd_czas.Maximum = 3600;

			this.checkBox_slajd_powtarzaj.Text = "Powtarzaj pokaz slajdów";
			this.checkBox_sys_tray_ikona.Text = "Ikona w zasobniku systemowym zawsze widoczna";
			this.checkBox_mini_taskbar.Text = "Po zminimalizowaniu pozostaw na pasku zadań";
			this.checkBox_mini_systray.Text = "Minimalizuj do zasobnika systemowego";
			CheckBox[] pola = { checkBox_slajd_powtarzaj, checkBox_sys_tray_ikona, checkBox_mini_taskbar, checkBox_mini_systray };
			for(int i = 0; i < pola.Length; i++)
			{
				// Check boxes 26 pixels apart from y 42: 42, 68, 94, 120.
				pola[i].Bounds = new Rectangle(12, 42 + i * 26, 336, 22);
			}

			Button button_ok = new Button();
			button_ok.Text = "OK";
			button_ok.Bounds = new Rectangle(192, 166, 75, 23);
			// OK has no DialogResult: the handler writes the file first and then closes the dialog
			// itself.
			button_ok.Click += new EventHandler(this.button_ok_Click);
			Button button_anuluj = new Button();
			button_anuluj.Text = "Anuluj";
			button_anuluj.Bounds = new Rectangle(273, 166, 75, 23);
			button_anuluj.DialogResult = DialogResult.Cancel;
			this.AcceptButton = button_ok;
			this.CancelButton = button_anuluj;

			this.Controls.AddRange(new Control[] { label_czas, numeric_slajd_czas, button_ok, button_anuluj });
			this.Controls.AddRange(pola);

			XmlDocument cfg = new XmlDocument();
			// The file must exist and hold every node read below, with slajd_czas from 1 to 3600,
			// or the constructor throws.
			cfg.Load(plik_cfg_programu);
			this.numeric_slajd_czas.Value = Convert.ToInt32(cfg.SelectSingleNode("konfiguracja/pokaz_slajdow/slajd_czas").InnerText);
			// Convert.ToBoolean accepts true and false in any letter case, so the lower-case text
			// written on OK reads back.
			this.checkBox_slajd_powtarzaj.Checked = Convert.ToBoolean(cfg.SelectSingleNode("konfiguracja/pokaz_slajdow/slajd_powtarzaj").InnerText);
			this.checkBox_sys_tray_ikona.Checked = Convert.ToBoolean(cfg.SelectSingleNode("konfiguracja/program/sys_tray_ikona").InnerText);
			this.checkBox_mini_taskbar.Checked = Convert.ToBoolean(cfg.SelectSingleNode("konfiguracja/program/mini_taskbar").InnerText);
			this.checkBox_mini_systray.Checked = Convert.ToBoolean(cfg.SelectSingleNode("konfiguracja/program/mini_systray").InnerText);
		}

		private void button_ok_Click(object sender, EventArgs e)
		{
			// The elements are written in the order and nesting that wczytaj_XML_OPCJE reads.
			XmlTextWriter plik_xml = new XmlTextWriter(plik_cfg_programu, System.Text.Encoding.UTF8);
			plik_xml.Formatting = Formatting.Indented;
			plik_xml.WriteStartDocument();
			plik_xml.WriteStartElement("konfiguracja");
			plik_xml.WriteStartElement("pokaz_slajdow");
			// A whole number such as 5, since the field has no decimals, which Convert.ToInt32
			// reads back.
			plik_xml.WriteElementString("slajd_czas", this.numeric_slajd_czas.Value.ToString());
			// Lower case, as bool.ToString gives True or False.
			plik_xml.WriteElementString("slajd_powtarzaj", this.checkBox_slajd_powtarzaj.Checked.ToString().ToLower());
			plik_xml.WriteEndElement();
			plik_xml.WriteStartElement("program");
			plik_xml.WriteElementString("sys_tray_ikona", this.checkBox_sys_tray_ikona.Checked.ToString().ToLower());
			plik_xml.WriteElementString("mini_taskbar", this.checkBox_mini_taskbar.Checked.ToString().ToLower());
			plik_xml.WriteElementString("mini_systray", this.checkBox_mini_systray.Checked.ToString().ToLower());
			plik_xml.WriteEndElement();
			plik_xml.WriteEndElement();
			plik_xml.WriteEndDocument();
			// Close flushes and releases the file before the dialog ends.
			plik_xml.Close();

			// Setting DialogResult closes the modal dialog.
			this.DialogResult = DialogResult.OK;
		}
	}
}
