/*
 * Main window of a photo viewer and editor. A loaded file goes into two places: a hidden
 * PictureBox holds the editable bitmap, and a scalable picture box shows it. Rotations, flips and
 * filters change the hidden bitmap, write it to a temp file beside the executable, then reload the
 * display from that file. Prev/next and the timed slideshow walk a sorted list of the image paths
 * in the opened file's folder by a 1-based position. Window bounds and the last opened path are
 * saved to one XML file on close and restored on load; tray, taskbar and slide settings come from
 * a second XML file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Org.Alrarex.Global;
using System.IO;
using System.Xml;
using Org.Alrarex.WinForms;
using IPLab;
using AForge.Imaging;
using AForge;
using AForge.Imaging.Filters;

namespace QAlbum
{
	/// <summary>
	/// Wyświetlane okno
	/// </summary>
	public class ScalableDemoForm : System.Windows.Forms.Form
	{
		TransformImage tI;
		/// <summary>
		/// Slideshow start passes the form to Maximize and slideshow end passes it to Restore, so
		/// the two calls come in that order around each show.
		/// </summary>
		FormState formState = new FormState();
		private System.Windows.Forms.Button loadPictureButton;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private ScalablePictureBox scalablePictureBox;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel status_1;
		private System.Windows.Forms.ToolStripStatusLabel status_2;
		private System.Windows.Forms.ToolStripStatusLabel status_3;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton button_otworz;
		private System.Windows.Forms.ToolStripButton button_zapisz;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton button_poprzedni;
		private System.Windows.Forms.ToolStripButton button_nastepny;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton button_ustawienia;
		private System.Windows.Forms.ToolStripButton button_pokaz;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton button_info;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem przywrócToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rozpocznijPokazSlajdówToolStripMenuItem;
		/// <summary>
		/// Full paths of the images in the folder of the last opened file, sorted; positions into
		/// it are 1-based through nr_plik_wyswietlany.
		/// </summary>
		private ArrayList lista_plikow = new ArrayList();
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		/// <summary>
		/// File name, joined to the executable's folder, that holds window position, size and last
		/// opened path; read in ScalableDemoForm_Load and rewritten in ScalableDemoForm_FormClosed.
		/// </summary>
		private string xmlPlik = "cfg_okno.xml";
		/// <summary>
		/// File beside the executable through which every edit passes on its way to the display;
		/// deleted when a file is closed and when the form closes.
		/// </summary>
		private string temp_pic_name = "temp_pic";
		/// <summary>
		/// Hidden control (Visible is false in InitializeComponent) whose Image is the working
		/// bitmap: filters read and replace it, and Save as writes it out.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox_temp;
		/// <summary>
		/// Slideshow timer; its interval is set from slajd_czas and each tick advances as the Next
		/// button does.
		/// </summary>
		private System.Windows.Forms.Timer licznik;
		private System.Windows.Forms.ToolStripStatusLabel status_4;
		private System.Windows.Forms.ToolStripMenuItem plikToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem otwórzToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zapiszToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zamknijPlikToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wyjścieToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem ostatnioOtwartyPlikToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pliksciezkaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem edycjaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ustawieniaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem obróćWPrawo90ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem obróćWLewoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem przerzućOśXToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem przerzućOśYToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.Label label_pokaz_esc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem skalaSzarościToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem negatywToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem zmianaJasnościToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem binaryzacjaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wczytajOryginałZdjęciaToolStripMenuItem;
		/// <summary>
		/// Polls the shared slider value every 500 ms and, when it changed, reapplies the effect
		/// named by efekt_na_suwaku.
		/// </summary>
		private System.Windows.Forms.Timer timer_suwak_efekt;
		
		/// <summary>
		/// Seconds per slide; the default of 3 matches the designer's 3000 ms timer interval until
		/// settings are read.
		/// </summary>
		private int slajd_czas = 3;
		/// <summary>
		/// When false, the slideshow ends after the last file in the list instead of wrapping to
		/// the first.
		/// </summary>
		private bool slajd_powtarzaj;
		/// <summary>
		/// Together with mini_taskbar this decides whether the tray icon and the taskbar button are
		/// shown; all three flags are read from cfg_program.xml.
		/// </summary>
		private bool sys_tray_ikona;
		private bool mini_taskbar;
		private bool mini_systray;	
		/// <summary>
		/// File name only, offered as the default name in the Save as dialog.
		/// </summary>
		private string plik_otwarty;
		/// <summary>
		/// Full path of the current image; drives the folder listing, the Save as folder, undo, the
		/// slideshow start and the saved window settings.
		/// </summary>
		private string plik_otwarty_ostatnio;
		private int x_kursor;
		private int y_kursor;
		private string[] pliki;
		/// <summary>
		/// Count of every file in the folder, against n_plikow_otwieralnych, the count matched by
		/// the image extension patterns.
		/// </summary>
		private int n_plikow;
		private int n_plikow_otwieralnych;
		/// <summary>
		/// 1-based position of the shown file in lista_plikow, so 1 is the first entry and
		/// lista_plikow.Count the last.
		/// </summary>
		private int nr_plik_wyswietlany;
		/// <summary>
		/// Compared against "zmiana_jasnosci" and "binaryzacja" in the slider timer; any other
		/// value makes the tick apply nothing.
		/// </summary>
		private string efekt_na_suwaku = "";
		/// <summary>
		/// Last slider value seen by the timer, so a transform runs only when the value moves.
		/// </summary>
		private int wartosc_stara_suwak;
		/// <summary>
		/// True while a slideshow runs; Escape, a form click and key handling check it.
		/// </summary>
		private bool czy_pokaz;

		private ToolStripMenuItem sepiaToolStripMenuItem;
		private ToolStripMenuItem binaryzacjeToolStripMenuItem;
		private ToolStripMenuItem floydSteinbergToolStripMenuItem;
		private ToolStripMenuItem stevensonArceToolStripMenuItem;
		private ToolStripMenuItem stuckiToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem ostrośćToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem usrednianieToolStripMenuItem;
		private ToolStripMenuItem rozmycieToolStripMenuItem;
		private ToolStripMenuItem wyostrzanieToolStripMenuItem;
		private ToolStripMenuItem pokażKrawędzieToolStripMenuItem;
		private ToolStripMenuItem jarvisJudiceNinkeToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem wykrywaczeKrawędziToolStripMenuItem;
		private ToolStripMenuItem jednorodnośćToolStripMenuItem;
		private ToolStripMenuItem różnicaToolStripMenuItem;
		private ToolStripMenuItem sobelToolStripMenuItem;
		private ToolStripMenuItem cannyToolStripMenuItem;
		private ToolStripMenuItem kanałyToolStripMenuItem;
		private ToolStripMenuItem filtrowanieKanałówToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem gaussToolStripMenuItem;
		private ToolStripMenuItem wyostrzanieExToolStripMenuItem;
		private ToolStripMenuItem redToolStripMenuItem;
		private ToolStripMenuItem greenToolStripMenuItem;
		private ToolStripMenuItem blueToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem usuńKanałRToolStripMenuItem;
		private ToolStripMenuItem usuńKanałGToolStripMenuItem;
		private ToolStripMenuItem usuńKanałBToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem inneToolStripMenuItem;
		private ToolStripMenuItem wygładzanieAdaptacyjneToolStripMenuItem;
		private ToolStripMenuItem drganiaToolStripMenuItem;
		private ToolStripMenuItem farbaOlejnaToolStripMenuItem;
		private ToolStripMenuItem pikselizacjaToolStripMenuItem;
		private ToolStripMenuItem obrótDowolnyToolStripMenuItem;
		private ToolStripMenuItem skalowanieToolStripMenuItem;
		private ToolStripMenuItem nasycenieToolStripMenuItem;
		private ToolStripMenuItem kontrastToolStripMenuItem;
		
		/// <summary>
		/// InitializeComponent creates every control, so it has to run before postInitialize
		/// touches them.
		/// </summary>
		public ScalableDemoForm()
		{
			InitializeComponent();			
			postInitialize();
		}		
		/// <summary>
		/// Initializes this instance.
		/// </summary>
		private void postInitialize()
		{
			// Focus goes to the inner picture control so the view has keyboard focus from the
			// start.
			this.ActiveControl = this.scalablePictureBox.PictureBox;
		
			// The button stays hidden and unusable; its Click handler is still the one the toolbar
			// and the Open menu item (Ctrl+O) use.
			loadPictureButton.Visible = false;
			loadPictureButton.Enabled = false;

			// The window starts with blank status labels and every image action disabled, until
			// zaladuj_obraz loads a picture.
			czysc_statusy();
			blokuj_opcje();

			// Program settings are read before being applied; with no settings file the fields
			// keep their defaults, giving a slide interval of 3 s.
			wczytaj_XML_OPCJE();
			zastosuj_XML_OPCJE();
			
			//jest niedostępne z powodu braku pamięci
			this.farbaOlejnaToolStripMenuItem.Visible = false;
		}

		/// <summary>
		/// Resets the title, tray tooltip and all four status labels with their borders; used at
		/// startup and when the file is closed.
		/// </summary>
		private void czysc_statusy()
		{			
			//czysc
			this.Text = "fotka";
			this.notifyIcon.Text = this.Text;
			this.status_1.Text = null;
			this.status_2.Text = null;
			this.status_3.Text = null;
			this.status_4.Text = null;

			this.status_1.BorderSides = ToolStripStatusLabelBorderSides.None;
			this.status_2.BorderSides = ToolStripStatusLabelBorderSides.None;
			this.status_3.BorderSides = ToolStripStatusLabelBorderSides.None;
			this.status_4.BorderSides = ToolStripStatusLabelBorderSides.None;
		}

		/// <summary>
		/// Disables every action that needs a loaded image. odblokuj_opcje enables the same list,
		/// so a new menu item has to be added to both.
		/// </summary>
		private void blokuj_opcje()
		{
			this.zapiszToolStripMenuItem.Enabled = false;
			this.button_zapisz.Enabled = false;
			this.obróćWLewoToolStripMenuItem.Enabled = false;
			this.obróćWPrawo90ToolStripMenuItem.Enabled = false;
			this.przerzućOśXToolStripMenuItem.Enabled = false;
			this.przerzućOśYToolStripMenuItem.Enabled = false;
			this.zamknijPlikToolStripMenuItem.Enabled = false;
			this.button_poprzedni.Enabled = false;
			this.button_nastepny.Enabled = false;
			this.button_pokaz.Enabled = false;

			//Widok
			this.wczytajOryginałZdjęciaToolStripMenuItem.Enabled = false;
			//efekty
			this.skalaSzarościToolStripMenuItem.Enabled = false;
			this.negatywToolStripMenuItem.Enabled = false;
			this.sepiaToolStripMenuItem.Enabled = false;
			this.zmianaJasnościToolStripMenuItem.Enabled = false;
			this.binaryzacjaToolStripMenuItem.Enabled = false;
			//Kanały
			this.skalowanieToolStripMenuItem.Enabled = false;
			this.obrótDowolnyToolStripMenuItem.Enabled = false;
			this.kanałyToolStripMenuItem.Enabled = false;
			//Kontrast
			this.nasycenieToolStripMenuItem.Enabled = false;
			this.kontrastToolStripMenuItem.Enabled = false;
			//Binaryzacye.
			this.binaryzacjeToolStripMenuItem.Enabled = false;
			//Ostrość.
			this.ostrośćToolStripMenuItem.Enabled = false;
			//Wykrywacze krawędzi.
			this.wykrywaczeKrawędziToolStripMenuItem.Enabled = false;
			//Inne.
			this.inneToolStripMenuItem.Enabled = false;
		}

		/// <summary>
		/// Enables the image actions after a successful load; called from zaladuj_obraz after the
		/// folder list is rebuilt, so the file count below is current.
		/// </summary>
		private void odblokuj_opcje()
		{			
			this.zapiszToolStripMenuItem.Enabled = true;
			this.button_zapisz.Enabled = true;
			this.obróćWLewoToolStripMenuItem.Enabled = true;
			this.obróćWPrawo90ToolStripMenuItem.Enabled = true;
			this.przerzućOśXToolStripMenuItem.Enabled = true;
			this.przerzućOśYToolStripMenuItem.Enabled = true;
			this.zamknijPlikToolStripMenuItem.Enabled = true;
			// With exactly one image in the folder, prev and next would reload the same file, so
			// they stay disabled; with more they are turned on.
			if(lista_plikow.Count != 1)
			{
				this.button_poprzedni.Enabled = true;
				this.button_nastepny.Enabled = true;
			}
			this.button_pokaz.Enabled = true;

			//Widok
			this.wczytajOryginałZdjęciaToolStripMenuItem.Enabled = true;			
			//efekty
			this.skalaSzarościToolStripMenuItem.Enabled = true;
			this.negatywToolStripMenuItem.Enabled = true;
			this.sepiaToolStripMenuItem.Enabled = true;
			this.zmianaJasnościToolStripMenuItem.Enabled = true;
			this.binaryzacjaToolStripMenuItem.Enabled = true;
			//Kanały
			this.skalowanieToolStripMenuItem.Enabled = true;
			this.obrótDowolnyToolStripMenuItem.Enabled = true;
			this.kanałyToolStripMenuItem.Enabled = true;
			//Kontrast
			this.nasycenieToolStripMenuItem.Enabled = true;
			this.kontrastToolStripMenuItem.Enabled = true;
			//Binaryzacye.
			this.binaryzacjeToolStripMenuItem.Enabled = true;
			//Ostrość.
			this.ostrośćToolStripMenuItem.Enabled = true;
			//Wykrywacze krawędzi.
			this.wykrywaczeKrawędziToolStripMenuItem.Enabled = true;
			//Inne.
			this.inneToolStripMenuItem.Enabled = true;
		}

		/// <summary>
		/// Rebuilds lista_plikow from the folder of plik_otwarty_ostatnio with one GetFiles call
		/// per extension pattern, sorts it, finds the current file's position and writes the "Plik
		/// n / m" status.
		/// </summary>
		private void wczytaj_pliki_z_katalogu()
		{
			n_plikow_otwieralnych = 0;

			string pp = System.IO.Path.GetDirectoryName(this.plik_otwarty_ostatnio);
			
			try
			{
				lista_plikow.Clear();
				// This listing of all files only sets n_plikow; pliki is then overwritten by each
				// pattern search below.
				this.pliki = Directory.GetFiles(pp);

				n_plikow = this.pliki.Length;

				string filter = "*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.tif";
				string[] filtry = filter.Split(';');
				foreach(string filtr in filtry)
				{
					pliki = Directory.GetFiles(pp, filtr);

					n_plikow_otwieralnych = n_plikow_otwieralnych + pliki.Length;

					foreach(string temp in pliki)
					{
						lista_plikow.Add(temp);
					}
				}

				// ArrayList.Sort uses the default culture-aware string comparer; since all paths
				// share one folder, the order is by file name.
				lista_plikow.Sort();
				
				// Finds the 1-based position by exact string match, e.g. the third path after
				// sorting gives 3. If no entry matches, nr_plik_wyswietlany keeps its previous
				// value.
				int nr_pliku = 1;
				foreach(string temp in lista_plikow)
				{
					if(this.plik_otwarty_ostatnio == temp)
					{
						nr_plik_wyswietlany = nr_pliku;
					}
					nr_pliku ++;
				}
			}
			catch(Exception expp2)
			{
				MessageBox.Show(expp2.Message, "Błąd GetFiles", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// With the current file third of twelve images this reads "Plik 3 / 12".
			this.status_4.Text = "Plik "+nr_plik_wyswietlany.ToString()+" / "+n_plikow_otwieralnych.ToString();
			this.status_4.BorderSides = ToolStripStatusLabelBorderSides.Left;
		}

		/// <summary>
		/// Reads cfg_program.xml from the executable's folder in a fixed element order:
		/// konfiguracja, then pokaz_slajdow with slajd_czas and slajd_powtarzaj, then program with
		/// three flags. ReadStartElement and ReadElementString expect exactly that order. On any
		/// error a message is shown, and fields read before the failure keep their new values.
		/// </summary>
		private void wczytaj_XML_OPCJE()
		{
			string sciezka_okna = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

			string plik_cfg_programu = "cfg_program.xml";
			XmlTextReader xmlR = null;
			
			try
			{
				//konfiguracja
				xmlR = new XmlTextReader(System.IO.Path.Combine(sciezka_okna, plik_cfg_programu));
				// A DOCTYPE in the file makes the read throw, which lands in the catch below.
				xmlR.DtdProcessing = DtdProcessing.Prohibit;
				
				// ReadStartElement moves past the XML declaration, comments and whitespace before
				// checking the element name.
				xmlR.ReadStartElement("konfiguracja");
				{
					xmlR.ReadStartElement("pokaz_slajdow");
					{
						// Parsed as a 16-bit integer and widened to int; text such as "5" gives 5
						// seconds.
						slajd_czas = Convert.ToInt16(xmlR.ReadElementString("slajd_czas"));
						slajd_powtarzaj = Convert.ToBoolean(xmlR.ReadElementString("slajd_powtarzaj"));
					}
					//koniec elementu cfg_pokaz_slajdow
					xmlR.ReadEndElement();
					
					xmlR.ReadStartElement("program");							
					{
						sys_tray_ikona = Convert.ToBoolean(xmlR.ReadElementString("sys_tray_ikona"));
						mini_taskbar = Convert.ToBoolean(xmlR.ReadElementString("mini_taskbar"));
						mini_systray = Convert.ToBoolean(xmlR.ReadElementString("mini_systray"));

					}
					//koniec elementu cfg_program
					xmlR.ReadEndElement(); 

				}
				//koniec elementu konfiguracja
				xmlR.ReadEndElement();
			}
			catch(Exception)
			{
				MessageBox.Show("Błąd ładowania pliku konfiguracyjnego.");
			}
			finally
			{
				xmlR.Close();
			}
		}

		/// <summary>
		/// Makes the tray icon follow sys_tray_ikona, so the two ifs together amount to Visible =
		/// sys_tray_ikona, and turns the slide seconds into the timer interval. Timer.Interval does
		/// not accept values below 1, so slajd_czas needs to be at least 1.
		/// </summary>
		private void zastosuj_XML_OPCJE()
		{
			//Zastosowanie ustawień
			if(sys_tray_ikona == false)
			{
				this.notifyIcon.Visible = false;
			}
			
			if(sys_tray_ikona == true)
			{
				this.notifyIcon.Visible = true;
			}

			// slajd_czas is in seconds and the Timer takes milliseconds, e.g. 5 s gives 5000 ms;
			// without a readable settings file it keeps the shipped 3 s.
			licznik.Interval = slajd_czas * 1000;
		}

		/// <summary>
		/// On minimize the taskbar button follows mini_taskbar. If neither a permanent tray icon
		/// nor a taskbar button would remain, the tray icon is shown for the time being so the
		/// window can still be restored by clicking it. On any other state the taskbar button
		/// returns, and that temporary icon is hidden again.
		/// </summary>
		private void ScalableDemoForm_Resize(object sender, EventArgs e)
		{
			if(WindowState == FormWindowState.Minimized)
			{
				if(mini_taskbar == false)
				{
					this.ShowInTaskbar = false;
					
				}
				if(mini_taskbar == true)
				{
					this.ShowInTaskbar = true;
				}

				if(sys_tray_ikona == false)
				{
					if(mini_taskbar == false)
					{
						this.notifyIcon.Visible = true;
					}
				}
			}
			if(WindowState != FormWindowState.Minimized)
			{
				this.ShowInTaskbar = true;

				if(sys_tray_ikona == false)
				{
					if(mini_taskbar == false)
					{
						this.notifyIcon.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Shared by the hidden button, the toolbar Open button and the Open menu item; cancelling
		/// the dialog leaves the current image and state untouched.
		/// </summary>
		private void loadPictureButton_Click(object sender, EventArgs e)
		{			
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			
			string odczyt_plik = openFileDialog.FileName;
			zaladuj_obraz(odczyt_plik);
		}

		/// <summary>
		/// Drops the displayed image and tray icon, puts the window back to Normal so the saved
		/// bounds are those of a normal window rather than the minimized or slideshow state, then
		/// writes window settings and deletes the temp image.
		/// </summary>
		private void ScalableDemoForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			// The tray icon is taken down with the window, not by its finalizer at exit.
			this.notifyIcon.Visible = false;

			//powiekszeniu w pokaz slajdow
			if(this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			if(czy_pokaz)
			{
				this.WindowState = FormWindowState.Normal;
			}			
			
			// Kept outside the try so the finally block can close it; it stays null if the path or
			// constructor fails.
			XmlTextWriter plik_xml = null;

			try
			{									
				string sciezka_okna = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
				plik_xml = new XmlTextWriter(System.IO.Path.Combine(sciezka_okna, xmlPlik), System.Text.Encoding.UTF8);
				plik_xml.Formatting = Formatting.Indented;

				// Element order written here has to match the reads in ScalableDemoForm_Load:
				// opcje, pozycja (x, y), wielkość (w, h), ostatnio_otwarty (sciezka_1).
				plik_xml.WriteStartDocument(true); //xml file
				{
					plik_xml.WriteComment("plik z ustawieniami okna " + this.Text);
					
					plik_xml.WriteStartElement("opcje");
					{
						plik_xml.WriteAttributeString("nazwa", this.Text);

						plik_xml.WriteStartElement("pozycja");
						{
							plik_xml.WriteElementString("x", this.Left.ToString());
							plik_xml.WriteElementString("y", this.Top.ToString());
						}
						plik_xml.WriteEndElement();

						plik_xml.WriteStartElement("wielkość");
						{
							plik_xml.WriteElementString("w", this.Width.ToString());
							plik_xml.WriteElementString("h", this.Height.ToString());
						}
						plik_xml.WriteEndElement();
						
						plik_xml.WriteStartElement("ostatnio_otwarty");
						{
							plik_xml.WriteElementString("sciezka_1", this.plik_otwarty_ostatnio);						
						}
						plik_xml.WriteEndElement();						
					}
					plik_xml.WriteEndElement();

					plik_xml.WriteEndDocument();
				}				
				
				// File.Delete does not throw when the file is absent, so this also runs when no
				// edit made a temp file. It sits after the XML writing, so an exception there
				// skips the delete.
				File.Delete(System.IO.Path.Combine(sciezka_okna, temp_pic_name));
			}
			catch(Exception ret)
			{
				MessageBox.Show("uwaga błąd! : " + ret.Message);
			}
			finally
			{
				// If the writer was never created, plik_xml is null here and there is nothing to close.
				if(plik_xml != null)
				{
					plik_xml.Close();
				}
			}
		}

		/// <summary>
		/// Restores window position, size and the recent-file entry from xmlPlik. StartPosition is
		/// Manual, so Left and Top take effect. On a first run with no file the read throws, the
		/// message box shows, and the designer bounds remain. This runs after the constructor has
		/// already read program settings.
		/// </summary>
		private void ScalableDemoForm_Load(object sender, EventArgs e)
		{				
			string sciezka_okna = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

			XmlTextReader xmlR = null;
			
			try
			{				
				string sciezka_pliku = System.IO.Path.Combine(sciezka_okna, xmlPlik);
				xmlR = new XmlTextReader(sciezka_pliku);
				xmlR.DtdProcessing = DtdProcessing.Prohibit;

				xmlR.ReadStartElement("opcje");
				{
					xmlR.ReadStartElement("pozycja");
					{
						this.Left = Int32.Parse(xmlR.ReadElementString("x"));
						this.Top = Int32.Parse(xmlR.ReadElementString("y"));
					}
					xmlR.ReadEndElement(); //koniec elementu pozycja

					xmlR.ReadStartElement("wielkość");
					{
						this.Width = Int32.Parse(xmlR.ReadElementString("w"));
						this.Height = Int32.Parse(xmlR.ReadElementString("h"));
					}
					xmlR.ReadEndElement(); //koniec elementu wielkość

					xmlR.ReadStartElement("ostatnio_otwarty");
					{
						plik_otwarty_ostatnio = xmlR.ReadElementString("sciezka_1");
						// The recent-file menu item shows the full path; its click handler loads
						// whatever path this Text holds.
						this.pliksciezkaToolStripMenuItem.Text = this.plik_otwarty_ostatnio;
					}
					xmlR.ReadEndElement(); //koniec elementu ostatnio_otwarty
				}
				xmlR.ReadEndElement(); //koniec elementu opcje
			}
			catch(Exception ret)
			{
				MessageBox.Show(ret.Message);
			}
			finally
			{
				xmlR.Close();
			}
		}

		private void wyjścieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Only drags that carry files get the Copy effect; anything else is refused with None.
		/// </summary>
		private void scalablePictureBox_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == false)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			else
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// Loads each dropped path that exists, one after another, so with several files the last
		/// one remains shown. A folder passes the existence check but cannot be read as an image,
		/// so zaladuj_obraz reports its open error for it.
		/// </summary>
		private void scalablePictureBox_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) == false)
			{
				return;
			}

            String[] filenames = (String[])(e.Data.GetData(DataFormats.FileDrop));
            foreach (string fname in filenames)
            {
                string temp = System.IO.Path.GetFullPath(fname);
				if(Directory.Exists(fname) || File.Exists(fname))
				{
					zaladuj_obraz(temp);
				}
			}
		}
		/// <summary>
		/// Loads a file in this order: working copy, display, title and status, size and pixel
		/// format, remembered names, folder list, enabled actions, and finally a new TransformImage
		/// on the working bitmap. Any exception gives one error message; steps done before it keep
		/// their effect. A null path also ends in that message.
		/// </summary>
		private void zaladuj_obraz(string sciezka)
		{
			string odczyt_plik = sciezka;
			
			string odczyt_plik_nazwa_sam = System.IO.Path.GetFileName(odczyt_plik);
			try
			{
				this.scalablePictureBox.Picture = null;
				//pictureBox_temp
				// Read from a copy in memory, so the edit copy does not hold the file open and
				// Save as can write over it.
				this.pictureBox_temp.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(odczyt_plik))); //do edycji.				
				// The display gets a separate instance read from disk; Image.FromFile keeps the
				// file open while that image lives.
				this.scalablePictureBox.Picture = System.Drawing.Image.FromFile(odczyt_plik);
				this.ActiveControl = scalablePictureBox.PictureBox;

				this.Text = odczyt_plik_nazwa_sam + " - fotka";
				this.notifyIcon.Text = this.Text;
				this.status_1.Text = odczyt_plik;

				//do analizy bez modyfikacji.				
				System.Drawing.Image zdjecie = System.Drawing.Image.FromFile(odczyt_plik);
				double wysokoscZdj = zdjecie.Height;
				double szerokoscZdj = zdjecie.Width;
				string formatTmp = Convert.ToString(zdjecie.PixelFormat);
				string wys = Convert.ToString(wysokoscZdj);
				string szer = Convert.ToString(szerokoscZdj);
				zdjecie.Dispose();
								
				//status
				this.status_2.Text = szer + " x " + wys + " px";
				status_3.Text = formatTmp;

				this.status_1.BorderSides = ToolStripStatusLabelBorderSides.Left;
				this.status_2.BorderSides = ToolStripStatusLabelBorderSides.Left;
				this.status_3.BorderSides = ToolStripStatusLabelBorderSides.Left;

				//zapis nazwy pliku
				plik_otwarty = odczyt_plik_nazwa_sam;
				// Must be set before wczytaj_pliki_z_katalogu, which takes its folder from this
				// path.
				plik_otwarty_ostatnio = odczyt_plik;

				//załaduj listę plików w katalogu.
				wczytaj_pliki_z_katalogu();

				// Runs after the folder list is rebuilt, so the single-file check on the prev/next
				// buttons sees the new count.
				odblokuj_opcje();

				tI = new TransformImage((Bitmap)pictureBox_temp.Image);
			}
			catch(Exception)
			{
				MessageBox.Show("Błąd otwierania pliku.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// zapisuje temp do pliku i wczytuje temp z pliku
		/// </summary>
		private void zapisz_temp()
		{
			// The temp image sits in the executable's folder, so that folder has to be writable
			// for any edit to reach the display.
			string sciezka_okna = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			this.pictureBox_temp.Image.Save(System.IO.Path.Combine(sciezka_okna, this.temp_pic_name));
		}

		/// <summary>
		/// The display is replaced from the temp file, leaving the working bitmap and the shown
		/// image as separate objects. Edit handlers clear the display first and then save, and that
		/// order is kept in each of them.
		/// </summary>
		private void wczytaj_temp()
		{
			string sciezka_okna = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			this.scalablePictureBox.Picture = System.Drawing.Image.FromFile(System.IO.Path.Combine(sciezka_okna, this.temp_pic_name));
		}

		/// <summary>
		/// RotateFlip changes the working bitmap in place; the round trip through the temp file
		/// then refreshes the view. The next three handlers do the same with other flip types.
		/// </summary>
		private void obróćWPrawo90ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			this.pictureBox_temp.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
			this.zapisz_temp();
			this.wczytaj_temp();
		}

		private void obróćWLewoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			this.pictureBox_temp.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
			this.zapisz_temp();
			this.wczytaj_temp();
		}

		private void przerzućOśXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			this.pictureBox_temp.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
			this.zapisz_temp();
			this.wczytaj_temp();
		}

		private void przerzućOśYToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			// Rotating 180° and then flipping horizontally gives a vertical mirror, the same
			// result as RotateNoneFlipY.
			this.pictureBox_temp.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
			this.zapisz_temp();
			this.wczytaj_temp();
		}

		/// <summary>
		/// Undo works by reloading the file from disk, so all unsaved edits are dropped; after Save
		/// as this returns to the saved file.
		/// </summary>
		private void wczytajOryginałZdjęciaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			zaladuj_obraz(plik_otwarty_ostatnio);
		}

		/// <summary>
		/// The current working bitmap is handed over first, so the negative is built on top of
		/// earlier edits; the result then replaces the working bitmap.
		/// </summary>
		private void negatywToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			tI.Obrazek = (Bitmap)pictureBox_temp.Image;
			this.pictureBox_temp.Image = tI.Obrazek = tI.Transformacja(0, TransformImage.trans.NEGATYW);			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void skalaSzarościToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			tI.Obrazek = (Bitmap)pictureBox_temp.Image;
			this.pictureBox_temp.Image = tI.Obrazek = tI.Transformacja(0, TransformImage.trans.KSZAROSCI);						
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		/// <summary>
		/// Pattern shared by the fixed AForge filters below. FormatImage takes the bitmap by ref
		/// and may replace it, so the local variable is used afterwards. Apply returns a new bitmap
		/// that becomes the working image. These handlers have no catch; an exception from a filter
		/// leaves the handler with the display already cleared.
		/// </summary>
		private void sepiaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			Sepia filter = new Sepia();
            image = filter.Apply(image);
			pictureBox_temp.Image = image;

			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void floydSteinbergToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			FloydSteinbergDithering filter = new FloydSteinbergDithering();
            image = filter.Apply(image);
			pictureBox_temp.Image = image;

			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void stevensonArceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			StevensonArceDithering filter = new StevensonArceDithering();
            image = filter.Apply(image);
			pictureBox_temp.Image = image;

			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void stuckiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			StuckiDithering filter = new StuckiDithering();
            image = filter.Apply(image);
			pictureBox_temp.Image = image;

			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void jarvisJudiceNinkeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			JarvisJudiceNinkeDithering filter = new JarvisJudiceNinkeDithering();
			
            image = filter.Apply(image);
			pictureBox_temp.Image = image;

			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void usrednianieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			Mean filter = new Mean();
			
			image = filter.Apply(image);

			pictureBox_temp.Image = image;

			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void rozmycieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			Blur filter = new Blur();
			image = filter.Apply(image);

			pictureBox_temp.Image = image;
			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void wyostrzanieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			Sharpen filter = new Sharpen();
			image = filter.Apply(image);
			pictureBox_temp.Image = image;
			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void pokażKrawędzieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			Edges filter = new Edges();
			image = filter.Apply(image);

			pictureBox_temp.Image = image;
			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void jednorodnośćToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Homogenity Edge detector			
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			HomogenityEdgeDetector filter = new HomogenityEdgeDetector();
			
			image = filter.Apply(image);

			pictureBox_temp.Image = image;
			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void różnicaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Difference Edge detector
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			DifferenceEdgeDetector filter = new DifferenceEdgeDetector();

			image = filter.Apply(image);

			pictureBox_temp.Image = image;
			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void sobelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Sobel Edge detector
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			SobelEdgeDetector filter = new SobelEdgeDetector();

			image = filter.Apply(image);

			pictureBox_temp.Image = image;
			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		private void cannyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Canny edge detector
			this.scalablePictureBox.Picture = null;
			Bitmap image = (Bitmap)pictureBox_temp.Image;
            // apply the filter
			AForge.Imaging.Image.FormatImage(ref image);
			CannyEdgeDetector filter = new CannyEdgeDetector();

			image = filter.Apply(image);

			pictureBox_temp.Image = image;
			
			this.zapisz_temp();
			this.wczytaj_temp();
		}
		/// <summary>
		/// The HSL dialogs accept only 24 bpp RGB working images; others get a warning and nothing
		/// changes. The dialog gets the current bitmap and, on OK, its configured filter goes
		/// through ApplyFilter.
		/// </summary>
		private void zmianaJasnościToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( pictureBox_temp.Image.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Filtr jasności HSL tylko do obrazów kolorowych.",
					"Message", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			
			// show brightness setting dialog
			BrightnessForm form = new BrightnessForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		private void nasycenieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( pictureBox_temp.Image.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Filtr nasycenia HSL tylko do obrazów kolorowych.",
					"Message", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			
			// show saturation setting dialog
			SaturationForm form = new SaturationForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		private void kontrastToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( pictureBox_temp.Image.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Filtr nasycenia HSL tylko do obrazów kolorowych.",
					"Message", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			
			// show contrast setting dialog
			ContrastForm form = new ContrastForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		//zmiana progu
		private void binaryzacjaToolStripMenuItem_Click(object sender, EventArgs e)
		{			
			// show setting dialog
			ThresholdForm form = new ThresholdForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		//zmiana wartości na suwaku efektu
		private void timer_suwak_efekt_Tick(object sender, EventArgs e)
		{
			int wartosc_suwak = GlobalClass.GlobalVar_int;
			if(wartosc_stara_suwak != wartosc_suwak)
			{
				this.scalablePictureBox.Picture = null;
								
				if(efekt_na_suwaku == "zmiana_jasnosci")
				{
					this.pictureBox_temp.Image = this.tI.Transformacja(wartosc_suwak, TransformImage.trans.JASNOSC);			
					this.zapisz_temp();
					this.wczytaj_temp();
				}

				if(efekt_na_suwaku == "binaryzacja")
				{
					this.pictureBox_temp.Image = this.tI.Transformacja(wartosc_suwak, TransformImage.trans.BINARYZACJA);			
					this.zapisz_temp();
					this.wczytaj_temp();
				}
			}
			wartosc_stara_suwak = GlobalClass.GlobalVar_int;
		}

		/// <summary>
		/// Applies the filter.
		/// </summary>
		private void ApplyFilter( AForge.Imaging.Filters.IFilter filter )
		{
			try
			{
				this.scalablePictureBox.Picture = null;

				this.Cursor = Cursors.WaitCursor;

				// apply the filter
				Bitmap image = (Bitmap)pictureBox_temp.Image;
				AForge.Imaging.Image.FormatImage(ref image);	
				image = filter.Apply(image);
				pictureBox_temp.Image = image;				
				
				this.zapisz_temp();
				this.wczytaj_temp();
			}
			catch (ArgumentException)
			{
				MessageBox.Show("Wybrany filtr nie może być użyty na tym obrazie.",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void gaussToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// show setting dialog
			GaussianForm form = new GaussianForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		private void wyostrzanieExToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// show setting dialog
			SharpenExForm form = new SharpenExForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		
		/// <summary>
		/// The resize dialog gets only the current width and height, not the image.
		/// </summary>
		private void skalowanieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// show resizing dialog
			ResizeForm form = new ResizeForm( );
			form.OriginalSize = new Size( pictureBox_temp.Image.Width, pictureBox_temp.Image.Height );

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		/// <summary>
		/// The rotation dialog gets no image; its filter is built from the dialog's own settings
		/// alone.
		/// </summary>
		private void obrótDowolnyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// show rotation dialog
			RotateForm form = new RotateForm( );

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}

		/// <summary>
		/// Channel filtering is offered only for 24 bpp RGB working images.
		/// </summary>
		private void filtrowanieKanałówToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( pictureBox_temp.Image.PixelFormat != PixelFormat.Format24bppRgb )
			{
				MessageBox.Show( "Filtrowanie kanałów tylko dla obrazów RGB",
					"Message", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			
			// show channel filtering dialog
			ChannelFilteringForm form = new ChannelFilteringForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		private void usuńKanałRToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Clears red to 0 and keeps green and blue over their full range; the G and B handlers
			// below do the same for their channels.
			ApplyFilter( new ChannelFiltering(
				new AForge.IntRange( 0, 0 ),
				new AForge.IntRange( 0, 255 ),
				new AForge.IntRange( 0, 255 ) ) );
		}

		private void usuńKanałGToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ApplyFilter( new ChannelFiltering(
				new AForge.IntRange( 0, 255 ),
				new AForge.IntRange( 0, 0 ),
				new AForge.IntRange( 0, 255 ) ) );
		}

		private void usuńKanałBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ApplyFilter( new ChannelFiltering(
				new AForge.IntRange( 0, 255 ),
				new AForge.IntRange( 0, 255 ),
				new AForge.IntRange( 0, 0 ) ) );
		}

		/// <summary>
		/// Keeps red over 0–255 and forces green and blue to 0; a pixel (200, 120, 40) becomes
		/// (200, 0, 0). Green and Blue below keep their own channel the same way.
		/// </summary>
		private void redToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ApplyFilter( new ChannelFiltering(
				new AForge.IntRange( 0, 255 ),
				new AForge.IntRange( 0, 0 ),
				new AForge.IntRange( 0, 0 ) ) );
		}

		private void greenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ApplyFilter( new ChannelFiltering(
				new AForge.IntRange( 0, 0 ),
				new AForge.IntRange( 0, 255 ),
				new AForge.IntRange( 0, 0 ) ) );
		}

		private void blueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ApplyFilter( new ChannelFiltering(
				new AForge.IntRange( 0, 0 ),
				new AForge.IntRange( 0, 0 ),
				new AForge.IntRange( 0, 255 ) ) );
		}
		private void drganiaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Jitter with radius 1 moves each pixel by at most one position.
			Jitter filter = new Jitter( 1 );
			ApplyFilter( filter );
		}
		private void wygładzanieAdaptacyjneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// show adaptive smoothing setting dialog
			AdaptiveSmoothForm form = new AdaptiveSmoothForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		/// <summary>
		/// The menu item is hidden in postInitialize, so this handler is reached only if the item
		/// is made visible again.
		/// </summary>
		private void farbaOlejnaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// show oil painting setting dialog
			OilPaintingForm form = new OilPaintingForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;
			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}
		private void pikselizacjaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// show pixellate setting dialog
			PixelateForm form = new PixelateForm( );
			form.Image = (Bitmap)pictureBox_temp.Image;

			if ( form.ShowDialog( ) == DialogResult.OK )
				ApplyFilter( form.Filter );
		}

		private void button_info_Click(object sender, EventArgs e)
		{
			o_programie info_okno = new o_programie();
			info_okno.ShowDialog();	
		}

		/// <summary>
		/// Defaults the dialog to the current file name in its folder. After writing the working
		/// bitmap, the saved file is loaded again, so title, status, folder list and undo all point
		/// at it.
		/// </summary>
		private void button_zapisz_Click(object sender, EventArgs e)
		{
			saveFileDialog.FileName = plik_otwarty;
			saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(plik_otwarty_ostatnio);

			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				scalablePictureBox.Picture = null;
				pictureBox_temp.Image.Save(saveFileDialog.FileName);
				//odswiezenie.
				this.zaladuj_obraz(saveFileDialog.FileName);
			}

		}

		/// <summary>
		/// Shows the settings dialog modally, then reads cfg_program.xml again and applies it, so
		/// any change to the file takes effect without a restart.
		/// </summary>
		private void button_ustawienia_Click(object sender, EventArgs e)
		{
			opcje okno_opcji = new opcje();
			okno_opcji.ShowDialog();

			//wczytaj opcje i zastosuj.
			wczytaj_XML_OPCJE();
			zastosuj_XML_OPCJE();
		}

		/// <summary>
		/// KeyPreview is on, so the form sees these keys before child controls. F11 starts a show,
		/// Space and Backspace step, Escape ends a show. Restarting the timer after a manual step
		/// gives the next automatic step a full interval: with 3 s, Space pressed 2.5 s in would
		/// otherwise be followed by an advance 0.5 s later.
		/// </summary>
		private void ScalableDemoForm_KeyDown(object sender, KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.F11:
					if(this.button_pokaz.Enabled == true)
					{
						button_pokaz_Click(null, null);													
						if(czy_pokaz)//jest to dla poprawnego działania force_time - nie działało wcześniej.
						{
							this.licznik.Stop();
							this.licznik.Start();
						}
					}
				break;

				case Keys.Space:
					if(this.button_nastepny.Enabled == true)
					{
						button_nastepny_Click(null, null);						

						if(czy_pokaz)//jest to dla poprawnego działania force_time - nie działało wcześniej.
						{
							this.licznik.Stop();
							this.licznik.Start();
						}
					}
				break;

				case Keys.Back:
					if(this.button_poprzedni.Enabled == true)
					{
						button_poprzedni_Click(null, null);

						if(czy_pokaz)//jest to dla poprawnego działania force_time - nie działało wcześniej.
						{						
							this.licznik.Stop();
							this.licznik.Start();
						}
					}
				break;

				// Escape has an effect only during a slideshow.
				case Keys.Escape:
						if(czy_pokaz)
						{
							pokaz_zakoncz();
						}						
				break;
				
				default:
				break;
			}
		}
		
		/// <summary>
		/// Steps back with wrap-around: at position 1 of 5 it goes to 5, otherwise to position − 1.
		/// The path is found by walking the list; with an empty list wynik stays null and
		/// zaladuj_obraz shows its error.
		/// </summary>
		private void button_poprzedni_Click(object sender, EventArgs e)
		{
			int nr_nast_plik = 0;
			if(nr_plik_wyswietlany == 1)
			{
				nr_nast_plik = lista_plikow.Count;
			}
			else
			{
				nr_nast_plik = nr_plik_wyswietlany - 1;
			}

			string wynik = null;
			int nr_pliku = 1;
			foreach(string temp in lista_plikow)
			{
				if(nr_pliku == nr_nast_plik)
				{
					wynik = temp;
				}
				nr_pliku ++;
			}
			
			this.zaladuj_obraz(wynik);
		}

		/// <summary>
		/// Steps forward with wrap-around: at 5 of 5 it goes to 1. In a slideshow without repeat,
		/// reaching past the last file stops the timer before the modal message, so no further
		/// ticks fire behind it, and then ends the show.
		/// </summary>
		private void button_nastepny_Click(object sender, EventArgs e)
		{
			int nr_nast_plik = 0;
			if(nr_plik_wyswietlany == lista_plikow.Count)
			{
				nr_nast_plik = 1;
			}
			else
			{
				nr_nast_plik = nr_plik_wyswietlany + 1;
			}

			string wynik = null;
			int nr_pliku = 1;
			foreach(string temp in lista_plikow)
			{
				if(nr_pliku == nr_nast_plik)
				{
					wynik = temp;
				}
				nr_pliku ++;
			}

			if(czy_pokaz && slajd_powtarzaj == false && nr_plik_wyswietlany == lista_plikow.Count)
			{
				licznik.Stop();
				MessageBox.Show("Koniec pokazu.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.pokaz_zakoncz();
			}
			else
			{
				this.zaladuj_obraz(wynik);
			}			
		}

		private void button_pokaz_Click(object sender, EventArgs e)
		{
				// The tray menu's slideshow item shares this handler and is not disabled by
				// blokuj_opcje, so this check keeps a show from starting without a loaded image.
				if(this.button_pokaz.Enabled == true)
				{					
					formState.Maximize(this);

					x_kursor = Cursor.Position.X;
					y_kursor = Cursor.Position.Y;

					this.label_pokaz_esc.Visible = true;
					this.label_pokaz_esc.Location = new System.Drawing.Point(3, 3);
				
				
					this.toolStrip1.Visible = false;
					this.menuStrip1.Visible = false;
										
					// Cursor.Hide and Cursor.Show work as a counter, so each Hide here needs the
					// one Show in pokaz_zakoncz.
					System.Windows.Forms.Cursor.Hide();					
 					// Reloads the current file from disk, so unsaved edits are dropped, and
 					// czy_pokaz is set only after the load.
 					zaladuj_obraz(plik_otwarty_ostatnio);
					this.czy_pokaz = true;
					licznik.Start();
					
				}
		}

		private void licznik_Tick(object sender, EventArgs e)
		{			
			button_nastepny_Click(null, null);			
		}
		/// <summary>
		/// Undoes each step of the slideshow start: label hidden, toolbar and menu shown, cursor
		/// shown, window restored, flag cleared, timer stopped.
		/// </summary>
		private void pokaz_zakoncz()
		{
			//FormState
			this.label_pokaz_esc.Visible = false;
			this.toolStrip1.Visible = true;
			this.menuStrip1.Visible = true;
			System.Windows.Forms.Cursor.Show();
			formState.Restore(this);
			this.czy_pokaz = false;
			licznik.Stop();
		}

		/// <summary>
		/// MouseClick fires only for clicks on the form's own surface, not on child controls such
		/// as the picture box.
		/// </summary>
		private void ScalableDemoForm_MouseClick(object sender, MouseEventArgs e)
		{
			if(czy_pokaz)
			{
				pokaz_zakoncz();
			}
		}

		/// <summary>
		/// Clears both images, deletes the temp file, blanks the status and disables the image
		/// actions; lista_plikow and the remembered path stay as they were.
		/// </summary>
		private void zamknijPlikToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.scalablePictureBox.Picture = null;
			this.pictureBox_temp.Image = null;
			string sciezka_okna = System.IO.Path.GetDirectoryName(Application.ExecutablePath);			
			File.Delete(System.IO.Path.Combine(sciezka_okna, this.temp_pic_name));
			this.czysc_statusy();
			this.blokuj_opcje();
		}

		private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
		{
			// Only the left button restores the window; the Resize handler then brings back the
			// taskbar button.
			if(e.Button == MouseButtons.Left)
			{
				this.WindowState = FormWindowState.Normal;
			}
		}

		private void przywrócToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Normal;
		}

		private void zamknijToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void pliksciezkaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Loads the path shown in the menu item; before ScalableDemoForm_Load replaces it, the
			// text is the designer placeholder.
			zaladuj_obraz(this.pliksciezkaToolStripMenuItem.Text);
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the tray icon, the context menu and both timers, which were created
			// with it, so they are released here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer code that builds every control and menu, sets the slideshow timer to 3000 ms
        /// and the slider timer to 500 ms, wires the handlers, turns on KeyPreview for the shortcut
        /// keys and sets StartPosition to Manual so saved bounds apply.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScalableDemoForm));
			this.loadPictureButton = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.status_1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.status_2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.status_3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.status_4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.przywrócToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rozpocznijPokazSlajdówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zamknijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.licznik = new System.Windows.Forms.Timer(this.components);
			this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.otwórzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zapiszToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zamknijPlikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wyjścieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ostatnioOtwartyPlikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pliksciezkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.edycjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wczytajOryginałZdjęciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.skalowanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.obróćWPrawo90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.obróćWLewoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.obrótDowolnyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.przerzućOśXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.przerzućOśYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.kanałyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filtrowanieKanałówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.usuńKanałRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usuńKanałGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usuńKanałBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.skalaSzarościToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sepiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.negatywToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.zmianaJasnościToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.binaryzacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.binaryzacjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.floydSteinbergToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stevensonArceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stuckiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.jarvisJudiceNinkeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.ostrośćToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usrednianieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rozmycieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wyostrzanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pokażKrawędzieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.gaussToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wyostrzanieExToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.wykrywaczeKrawędziToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.jednorodnośćToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.różnicaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sobelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cannyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.inneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wygładzanieAdaptacyjneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.drganiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.farbaOlejnaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pikselizacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.label_pokaz_esc = new System.Windows.Forms.Label();
			this.timer_suwak_efekt = new System.Windows.Forms.Timer(this.components);
			this.nasycenieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kontrastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBox_temp = new System.Windows.Forms.PictureBox();
			this.button_otworz = new System.Windows.Forms.ToolStripButton();
			this.button_zapisz = new System.Windows.Forms.ToolStripButton();
			this.button_ustawienia = new System.Windows.Forms.ToolStripButton();
			this.button_poprzedni = new System.Windows.Forms.ToolStripButton();
			this.button_nastepny = new System.Windows.Forms.ToolStripButton();
			this.button_pokaz = new System.Windows.Forms.ToolStripButton();
			this.button_info = new System.Windows.Forms.ToolStripButton();
			this.scalablePictureBox = new ScalablePictureBox();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_temp)).BeginInit();
			this.SuspendLayout();
			// 
			// loadPictureButton
			// 
			this.loadPictureButton.Location = new System.Drawing.Point(387, 14);
			this.loadPictureButton.Name = "loadPictureButton";
			this.loadPictureButton.Size = new System.Drawing.Size(75, 23);
			this.loadPictureButton.TabIndex = 1;
			this.loadPictureButton.Text = "Otwórz...";
			this.loadPictureButton.UseVisualStyleBackColor = true;
			this.loadPictureButton.Click += new System.EventHandler(this.loadPictureButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "pliki graficzne (*.jpg, *.jpeg, *.png, *.gif, *.bmp, *.tif, *.tiff)|*.jpg;*.jpeg;*" +
				".png;*.gif;*.bmp;*.tif;*.tiff|wszystkie pliki (*.*)|*.*";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_1,
            this.status_2,
            this.status_3,
            this.status_4});
			this.statusStrip1.Location = new System.Drawing.Point(0, 441);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(904, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// status_1
			// 
			this.status_1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.status_1.Name = "status_1";
			this.status_1.Size = new System.Drawing.Size(37, 17);
			this.status_1.Text = "text1";
			// 
			// status_2
			// 
			this.status_2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.status_2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.status_2.Name = "status_2";
			this.status_2.Size = new System.Drawing.Size(37, 17);
			this.status_2.Text = "text2";
			// 
			// status_3
			// 
			this.status_3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.status_3.Name = "status_3";
			this.status_3.Size = new System.Drawing.Size(37, 17);
			this.status_3.Text = "text3";
			// 
			// status_4
			// 
			this.status_4.Name = "status_4";
			this.status_4.Size = new System.Drawing.Size(33, 17);
			this.status_4.Text = "text4";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.button_otworz,
            this.button_zapisz,
            this.button_ustawienia,
            this.toolStripSeparator1,
            this.button_poprzedni,
            this.button_nastepny,
            this.toolStripSeparator2,
            this.button_pokaz,
            this.toolStripSeparator3,
            this.button_info});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(904, 25);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "fotka";
			this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.przywrócToolStripMenuItem,
            this.rozpocznijPokazSlajdówToolStripMenuItem,
            this.zamknijToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(207, 70);
			// 
			// przywrócToolStripMenuItem
			// 
			this.przywrócToolStripMenuItem.Name = "przywrócToolStripMenuItem";
			this.przywrócToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.przywrócToolStripMenuItem.Text = "Przywróc";
			this.przywrócToolStripMenuItem.Click += new System.EventHandler(this.przywrócToolStripMenuItem_Click);
			// 
			// rozpocznijPokazSlajdówToolStripMenuItem
			// 
			this.rozpocznijPokazSlajdówToolStripMenuItem.Name = "rozpocznijPokazSlajdówToolStripMenuItem";
			this.rozpocznijPokazSlajdówToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.rozpocznijPokazSlajdówToolStripMenuItem.Text = "Rozpocznij pokaz slajdów";
			this.rozpocznijPokazSlajdówToolStripMenuItem.Click += new System.EventHandler(this.button_pokaz_Click);
			// 
			// zamknijToolStripMenuItem
			// 
			this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
			this.zamknijToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.zamknijToolStripMenuItem.Text = "Zamknij";
			this.zamknijToolStripMenuItem.Click += new System.EventHandler(this.zamknijToolStripMenuItem_Click);
			// 
			// licznik
			// 
			this.licznik.Interval = 3000;
			this.licznik.Tick += new System.EventHandler(this.licznik_Tick);
			// 
			// plikToolStripMenuItem
			// 
			this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otwórzToolStripMenuItem,
            this.zapiszToolStripMenuItem,
            this.zamknijPlikToolStripMenuItem,
            this.wyjścieToolStripMenuItem,
            this.toolStripSeparator4,
            this.ostatnioOtwartyPlikToolStripMenuItem});
			this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
			this.plikToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
			this.plikToolStripMenuItem.Text = "&Plik";
			// 
			// otwórzToolStripMenuItem
			// 
			this.otwórzToolStripMenuItem.Name = "otwórzToolStripMenuItem";
			this.otwórzToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.otwórzToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.otwórzToolStripMenuItem.Text = "Otwórz";
			this.otwórzToolStripMenuItem.Click += new System.EventHandler(this.loadPictureButton_Click);
			// 
			// zapiszToolStripMenuItem
			// 
			this.zapiszToolStripMenuItem.Name = "zapiszToolStripMenuItem";
			this.zapiszToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.zapiszToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.zapiszToolStripMenuItem.Text = "Zapisz jako";
			this.zapiszToolStripMenuItem.Click += new System.EventHandler(this.button_zapisz_Click);
			// 
			// zamknijPlikToolStripMenuItem
			// 
			this.zamknijPlikToolStripMenuItem.Name = "zamknijPlikToolStripMenuItem";
			this.zamknijPlikToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.zamknijPlikToolStripMenuItem.Text = "Zamknij plik";
			this.zamknijPlikToolStripMenuItem.Click += new System.EventHandler(this.zamknijPlikToolStripMenuItem_Click);
			// 
			// wyjścieToolStripMenuItem
			// 
			this.wyjścieToolStripMenuItem.Name = "wyjścieToolStripMenuItem";
			this.wyjścieToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.wyjścieToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.wyjścieToolStripMenuItem.Text = "Wyjście";
			this.wyjścieToolStripMenuItem.Click += new System.EventHandler(this.wyjścieToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(182, 6);
			// 
			// ostatnioOtwartyPlikToolStripMenuItem
			// 
			this.ostatnioOtwartyPlikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pliksciezkaToolStripMenuItem});
			this.ostatnioOtwartyPlikToolStripMenuItem.Name = "ostatnioOtwartyPlikToolStripMenuItem";
			this.ostatnioOtwartyPlikToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.ostatnioOtwartyPlikToolStripMenuItem.Text = "Ostatnio otwarty plik";
			// 
			// pliksciezkaToolStripMenuItem
			// 
			this.pliksciezkaToolStripMenuItem.Name = "pliksciezkaToolStripMenuItem";
			this.pliksciezkaToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.pliksciezkaToolStripMenuItem.Text = "plik_sciezka";
			this.pliksciezkaToolStripMenuItem.Click += new System.EventHandler(this.pliksciezkaToolStripMenuItem_Click);
			// 
			// edycjaToolStripMenuItem
			// 
			this.edycjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ustawieniaToolStripMenuItem,
            this.wczytajOryginałZdjęciaToolStripMenuItem,
            this.toolStripSeparator5,
            this.skalowanieToolStripMenuItem,
            this.obróćWPrawo90ToolStripMenuItem,
            this.obróćWLewoToolStripMenuItem,
            this.obrótDowolnyToolStripMenuItem,
            this.przerzućOśXToolStripMenuItem,
            this.przerzućOśYToolStripMenuItem,
            this.toolStripSeparator6,
            this.kanałyToolStripMenuItem,
            this.toolStripSeparator12,
            this.skalaSzarościToolStripMenuItem,
            this.sepiaToolStripMenuItem,
            this.negatywToolStripMenuItem,
            this.toolStripSeparator7,
            this.zmianaJasnościToolStripMenuItem,
            this.nasycenieToolStripMenuItem,
            this.kontrastToolStripMenuItem,
            this.toolStripSeparator9,
            this.binaryzacjaToolStripMenuItem,
            this.binaryzacjeToolStripMenuItem,
            this.toolStripSeparator8,
            this.ostrośćToolStripMenuItem,
            this.toolStripSeparator10,
            this.wykrywaczeKrawędziToolStripMenuItem,
            this.toolStripSeparator15,
            this.inneToolStripMenuItem});
			this.edycjaToolStripMenuItem.Name = "edycjaToolStripMenuItem";
			this.edycjaToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
			this.edycjaToolStripMenuItem.Text = "&Edycja / Filtry";
			// 
			// ustawieniaToolStripMenuItem
			// 
			this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
			this.ustawieniaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
			this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.ustawieniaToolStripMenuItem.Text = "Ustawienia programu";
			this.ustawieniaToolStripMenuItem.Click += new System.EventHandler(this.button_ustawienia_Click);
			// 
			// wczytajOryginałZdjęciaToolStripMenuItem
			// 
			this.wczytajOryginałZdjęciaToolStripMenuItem.Name = "wczytajOryginałZdjęciaToolStripMenuItem";
			this.wczytajOryginałZdjęciaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.wczytajOryginałZdjęciaToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.wczytajOryginałZdjęciaToolStripMenuItem.Text = "Cofnij zmiany (oryginał zdjęcia)";
			this.wczytajOryginałZdjęciaToolStripMenuItem.Click += new System.EventHandler(this.wczytajOryginałZdjęciaToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(271, 6);
			// 
			// skalowanieToolStripMenuItem
			// 
			this.skalowanieToolStripMenuItem.Name = "skalowanieToolStripMenuItem";
			this.skalowanieToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.skalowanieToolStripMenuItem.Text = "Skalowanie";
			this.skalowanieToolStripMenuItem.Click += new System.EventHandler(this.skalowanieToolStripMenuItem_Click);
			// 
			// obróćWPrawo90ToolStripMenuItem
			// 
			this.obróćWPrawo90ToolStripMenuItem.Name = "obróćWPrawo90ToolStripMenuItem";
			this.obróćWPrawo90ToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.obróćWPrawo90ToolStripMenuItem.Text = "Obróć w prawo 90°";
			this.obróćWPrawo90ToolStripMenuItem.Click += new System.EventHandler(this.obróćWPrawo90ToolStripMenuItem_Click);
			// 
			// obróćWLewoToolStripMenuItem
			// 
			this.obróćWLewoToolStripMenuItem.Name = "obróćWLewoToolStripMenuItem";
			this.obróćWLewoToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.obróćWLewoToolStripMenuItem.Text = "Obróć w lewo 90°";
			this.obróćWLewoToolStripMenuItem.Click += new System.EventHandler(this.obróćWLewoToolStripMenuItem_Click);
			// 
			// obrótDowolnyToolStripMenuItem
			// 
			this.obrótDowolnyToolStripMenuItem.Name = "obrótDowolnyToolStripMenuItem";
			this.obrótDowolnyToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.obrótDowolnyToolStripMenuItem.Text = "Obrót dowolny";
			this.obrótDowolnyToolStripMenuItem.Click += new System.EventHandler(this.obrótDowolnyToolStripMenuItem_Click);
			// 
			// przerzućOśXToolStripMenuItem
			// 
			this.przerzućOśXToolStripMenuItem.Name = "przerzućOśXToolStripMenuItem";
			this.przerzućOśXToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.przerzućOśXToolStripMenuItem.Text = "Przerzuć oś X";
			this.przerzućOśXToolStripMenuItem.Click += new System.EventHandler(this.przerzućOśXToolStripMenuItem_Click);
			// 
			// przerzućOśYToolStripMenuItem
			// 
			this.przerzućOśYToolStripMenuItem.Name = "przerzućOśYToolStripMenuItem";
			this.przerzućOśYToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.przerzućOśYToolStripMenuItem.Text = "Przerzuć oś Y";
			this.przerzućOśYToolStripMenuItem.Click += new System.EventHandler(this.przerzućOśYToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(271, 6);
			// 
			// kanałyToolStripMenuItem
			// 
			this.kanałyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filtrowanieKanałówToolStripMenuItem,
            this.toolStripSeparator13,
            this.redToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.toolStripSeparator14,
            this.usuńKanałRToolStripMenuItem,
            this.usuńKanałGToolStripMenuItem,
            this.usuńKanałBToolStripMenuItem});
			this.kanałyToolStripMenuItem.Name = "kanałyToolStripMenuItem";
			this.kanałyToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.kanałyToolStripMenuItem.Text = "Kanały";
			// 
			// filtrowanieKanałówToolStripMenuItem
			// 
			this.filtrowanieKanałówToolStripMenuItem.Name = "filtrowanieKanałówToolStripMenuItem";
			this.filtrowanieKanałówToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.filtrowanieKanałówToolStripMenuItem.Text = "Filtrowanie kanałów";
			this.filtrowanieKanałówToolStripMenuItem.Click += new System.EventHandler(this.filtrowanieKanałówToolStripMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(177, 6);
			// 
			// redToolStripMenuItem
			// 
			this.redToolStripMenuItem.Name = "redToolStripMenuItem";
			this.redToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.redToolStripMenuItem.Text = "Red";
			this.redToolStripMenuItem.Click += new System.EventHandler(this.redToolStripMenuItem_Click);
			// 
			// greenToolStripMenuItem
			// 
			this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
			this.greenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.greenToolStripMenuItem.Text = "Green";
			this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
			// 
			// blueToolStripMenuItem
			// 
			this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
			this.blueToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.blueToolStripMenuItem.Text = "Blue";
			this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(177, 6);
			// 
			// usuńKanałRToolStripMenuItem
			// 
			this.usuńKanałRToolStripMenuItem.Name = "usuńKanałRToolStripMenuItem";
			this.usuńKanałRToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.usuńKanałRToolStripMenuItem.Text = "Usuń kanał R";
			this.usuńKanałRToolStripMenuItem.Click += new System.EventHandler(this.usuńKanałRToolStripMenuItem_Click);
			// 
			// usuńKanałGToolStripMenuItem
			// 
			this.usuńKanałGToolStripMenuItem.Name = "usuńKanałGToolStripMenuItem";
			this.usuńKanałGToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.usuńKanałGToolStripMenuItem.Text = "Usuń kanał G";
			this.usuńKanałGToolStripMenuItem.Click += new System.EventHandler(this.usuńKanałGToolStripMenuItem_Click);
			// 
			// usuńKanałBToolStripMenuItem
			// 
			this.usuńKanałBToolStripMenuItem.Name = "usuńKanałBToolStripMenuItem";
			this.usuńKanałBToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.usuńKanałBToolStripMenuItem.Text = "Usuń kanał B";
			this.usuńKanałBToolStripMenuItem.Click += new System.EventHandler(this.usuńKanałBToolStripMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(271, 6);
			// 
			// skalaSzarościToolStripMenuItem
			// 
			this.skalaSzarościToolStripMenuItem.Name = "skalaSzarościToolStripMenuItem";
			this.skalaSzarościToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.skalaSzarościToolStripMenuItem.Text = "Skala szarości";
			this.skalaSzarościToolStripMenuItem.Click += new System.EventHandler(this.skalaSzarościToolStripMenuItem_Click);
			// 
			// sepiaToolStripMenuItem
			// 
			this.sepiaToolStripMenuItem.Name = "sepiaToolStripMenuItem";
			this.sepiaToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.sepiaToolStripMenuItem.Text = "Sepia";
			this.sepiaToolStripMenuItem.Click += new System.EventHandler(this.sepiaToolStripMenuItem_Click);
			// 
			// negatywToolStripMenuItem
			// 
			this.negatywToolStripMenuItem.Name = "negatywToolStripMenuItem";
			this.negatywToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.negatywToolStripMenuItem.Text = "Negatyw";
			this.negatywToolStripMenuItem.Click += new System.EventHandler(this.negatywToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(271, 6);
			// 
			// zmianaJasnościToolStripMenuItem
			// 
			this.zmianaJasnościToolStripMenuItem.Name = "zmianaJasnościToolStripMenuItem";
			this.zmianaJasnościToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.zmianaJasnościToolStripMenuItem.Text = "Jasność";
			this.zmianaJasnościToolStripMenuItem.Click += new System.EventHandler(this.zmianaJasnościToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(271, 6);
			// 
			// binaryzacjaToolStripMenuItem
			// 
			this.binaryzacjaToolStripMenuItem.Name = "binaryzacjaToolStripMenuItem";
			this.binaryzacjaToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.binaryzacjaToolStripMenuItem.Text = "Binaryzacja - próg";
			this.binaryzacjaToolStripMenuItem.Click += new System.EventHandler(this.binaryzacjaToolStripMenuItem_Click);
			// 
			// binaryzacjeToolStripMenuItem
			// 
			this.binaryzacjeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.floydSteinbergToolStripMenuItem,
            this.stevensonArceToolStripMenuItem,
            this.stuckiToolStripMenuItem,
            this.jarvisJudiceNinkeToolStripMenuItem});
			this.binaryzacjeToolStripMenuItem.Name = "binaryzacjeToolStripMenuItem";
			this.binaryzacjeToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.binaryzacjeToolStripMenuItem.Text = "Binaryzacja - algorytm";
			// 
			// floydSteinbergToolStripMenuItem
			// 
			this.floydSteinbergToolStripMenuItem.Name = "floydSteinbergToolStripMenuItem";
			this.floydSteinbergToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.floydSteinbergToolStripMenuItem.Text = "Floyd-Steinberg";
			this.floydSteinbergToolStripMenuItem.Click += new System.EventHandler(this.floydSteinbergToolStripMenuItem_Click);
			// 
			// stevensonArceToolStripMenuItem
			// 
			this.stevensonArceToolStripMenuItem.Name = "stevensonArceToolStripMenuItem";
			this.stevensonArceToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.stevensonArceToolStripMenuItem.Text = "Stevenson Arce";
			this.stevensonArceToolStripMenuItem.Click += new System.EventHandler(this.stevensonArceToolStripMenuItem_Click);
			// 
			// stuckiToolStripMenuItem
			// 
			this.stuckiToolStripMenuItem.Name = "stuckiToolStripMenuItem";
			this.stuckiToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.stuckiToolStripMenuItem.Text = "Stucki";
			this.stuckiToolStripMenuItem.Click += new System.EventHandler(this.stuckiToolStripMenuItem_Click);
			// 
			// jarvisJudiceNinkeToolStripMenuItem
			// 
			this.jarvisJudiceNinkeToolStripMenuItem.Name = "jarvisJudiceNinkeToolStripMenuItem";
			this.jarvisJudiceNinkeToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.jarvisJudiceNinkeToolStripMenuItem.Text = "Jarvis-Judice-Ninke";
			this.jarvisJudiceNinkeToolStripMenuItem.Click += new System.EventHandler(this.jarvisJudiceNinkeToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(271, 6);
			// 
			// ostrośćToolStripMenuItem
			// 
			this.ostrośćToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usrednianieToolStripMenuItem,
            this.rozmycieToolStripMenuItem,
            this.wyostrzanieToolStripMenuItem,
            this.pokażKrawędzieToolStripMenuItem,
            this.toolStripSeparator11,
            this.gaussToolStripMenuItem,
            this.wyostrzanieExToolStripMenuItem});
			this.ostrośćToolStripMenuItem.Name = "ostrośćToolStripMenuItem";
			this.ostrośćToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.ostrośćToolStripMenuItem.Text = "Ostrość";
			// 
			// usrednianieToolStripMenuItem
			// 
			this.usrednianieToolStripMenuItem.Name = "usrednianieToolStripMenuItem";
			this.usrednianieToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.usrednianieToolStripMenuItem.Text = "Uśrednianie";
			this.usrednianieToolStripMenuItem.Click += new System.EventHandler(this.usrednianieToolStripMenuItem_Click);
			// 
			// rozmycieToolStripMenuItem
			// 
			this.rozmycieToolStripMenuItem.Name = "rozmycieToolStripMenuItem";
			this.rozmycieToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.rozmycieToolStripMenuItem.Text = "Rozmycie";
			this.rozmycieToolStripMenuItem.Click += new System.EventHandler(this.rozmycieToolStripMenuItem_Click);
			// 
			// wyostrzanieToolStripMenuItem
			// 
			this.wyostrzanieToolStripMenuItem.Name = "wyostrzanieToolStripMenuItem";
			this.wyostrzanieToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.wyostrzanieToolStripMenuItem.Text = "Wyostrzanie";
			this.wyostrzanieToolStripMenuItem.Click += new System.EventHandler(this.wyostrzanieToolStripMenuItem_Click);
			// 
			// pokażKrawędzieToolStripMenuItem
			// 
			this.pokażKrawędzieToolStripMenuItem.Name = "pokażKrawędzieToolStripMenuItem";
			this.pokażKrawędzieToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.pokażKrawędzieToolStripMenuItem.Text = "Pokaż krawędzie";
			this.pokażKrawędzieToolStripMenuItem.Click += new System.EventHandler(this.pokażKrawędzieToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(161, 6);
			// 
			// gaussToolStripMenuItem
			// 
			this.gaussToolStripMenuItem.Name = "gaussToolStripMenuItem";
			this.gaussToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.gaussToolStripMenuItem.Text = "Gauss";
			this.gaussToolStripMenuItem.Click += new System.EventHandler(this.gaussToolStripMenuItem_Click);
			// 
			// wyostrzanieExToolStripMenuItem
			// 
			this.wyostrzanieExToolStripMenuItem.Name = "wyostrzanieExToolStripMenuItem";
			this.wyostrzanieExToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.wyostrzanieExToolStripMenuItem.Text = "Wyostrzanie Ex";
			this.wyostrzanieExToolStripMenuItem.Click += new System.EventHandler(this.wyostrzanieExToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(271, 6);
			// 
			// wykrywaczeKrawędziToolStripMenuItem
			// 
			this.wykrywaczeKrawędziToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jednorodnośćToolStripMenuItem,
            this.różnicaToolStripMenuItem,
            this.sobelToolStripMenuItem,
            this.cannyToolStripMenuItem});
			this.wykrywaczeKrawędziToolStripMenuItem.Name = "wykrywaczeKrawędziToolStripMenuItem";
			this.wykrywaczeKrawędziToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.wykrywaczeKrawędziToolStripMenuItem.Text = "Wykrywacze krawędzi";
			// 
			// jednorodnośćToolStripMenuItem
			// 
			this.jednorodnośćToolStripMenuItem.Name = "jednorodnośćToolStripMenuItem";
			this.jednorodnośćToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.jednorodnośćToolStripMenuItem.Text = "Jednorodność";
			this.jednorodnośćToolStripMenuItem.Click += new System.EventHandler(this.jednorodnośćToolStripMenuItem_Click);
			// 
			// różnicaToolStripMenuItem
			// 
			this.różnicaToolStripMenuItem.Name = "różnicaToolStripMenuItem";
			this.różnicaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.różnicaToolStripMenuItem.Text = "Różnica";
			this.różnicaToolStripMenuItem.Click += new System.EventHandler(this.różnicaToolStripMenuItem_Click);
			// 
			// sobelToolStripMenuItem
			// 
			this.sobelToolStripMenuItem.Name = "sobelToolStripMenuItem";
			this.sobelToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.sobelToolStripMenuItem.Text = "Sobel";
			this.sobelToolStripMenuItem.Click += new System.EventHandler(this.sobelToolStripMenuItem_Click);
			// 
			// cannyToolStripMenuItem
			// 
			this.cannyToolStripMenuItem.Name = "cannyToolStripMenuItem";
			this.cannyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.cannyToolStripMenuItem.Text = "Canny";
			this.cannyToolStripMenuItem.Click += new System.EventHandler(this.cannyToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(271, 6);
			// 
			// inneToolStripMenuItem
			// 
			this.inneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wygładzanieAdaptacyjneToolStripMenuItem,
            this.drganiaToolStripMenuItem,
            this.farbaOlejnaToolStripMenuItem,
            this.pikselizacjaToolStripMenuItem});
			this.inneToolStripMenuItem.Name = "inneToolStripMenuItem";
			this.inneToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.inneToolStripMenuItem.Text = "Inne";
			// 
			// wygładzanieAdaptacyjneToolStripMenuItem
			// 
			this.wygładzanieAdaptacyjneToolStripMenuItem.Name = "wygładzanieAdaptacyjneToolStripMenuItem";
			this.wygładzanieAdaptacyjneToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.wygładzanieAdaptacyjneToolStripMenuItem.Text = "Wygładzanie adaptacyjne";
			this.wygładzanieAdaptacyjneToolStripMenuItem.Click += new System.EventHandler(this.wygładzanieAdaptacyjneToolStripMenuItem_Click);
			// 
			// drganiaToolStripMenuItem
			// 
			this.drganiaToolStripMenuItem.Name = "drganiaToolStripMenuItem";
			this.drganiaToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.drganiaToolStripMenuItem.Text = "Drgania";
			this.drganiaToolStripMenuItem.Click += new System.EventHandler(this.drganiaToolStripMenuItem_Click);
			// 
			// farbaOlejnaToolStripMenuItem
			// 
			this.farbaOlejnaToolStripMenuItem.Name = "farbaOlejnaToolStripMenuItem";
			this.farbaOlejnaToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.farbaOlejnaToolStripMenuItem.Text = "Farba olejna";
			this.farbaOlejnaToolStripMenuItem.Click += new System.EventHandler(this.farbaOlejnaToolStripMenuItem_Click);
			// 
			// pikselizacjaToolStripMenuItem
			// 
			this.pikselizacjaToolStripMenuItem.Name = "pikselizacjaToolStripMenuItem";
			this.pikselizacjaToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.pikselizacjaToolStripMenuItem.Text = "Pikselizacja";
			this.pikselizacjaToolStripMenuItem.Click += new System.EventHandler(this.pikselizacjaToolStripMenuItem_Click);
			// 
			// infoToolStripMenuItem
			// 
			this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oProgramieToolStripMenuItem});
			this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			this.infoToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.infoToolStripMenuItem.Text = "&Info";
			// 
			// oProgramieToolStripMenuItem
			// 
			this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
			this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.oProgramieToolStripMenuItem.Text = "O programie";
			this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.button_info_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.edycjaToolStripMenuItem,
            this.infoToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(904, 24);
			this.menuStrip1.TabIndex = 5;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// label_pokaz_esc
			// 
			this.label_pokaz_esc.AutoSize = true;
			this.label_pokaz_esc.Location = new System.Drawing.Point(200, 8);
			this.label_pokaz_esc.Name = "label_pokaz_esc";
			this.label_pokaz_esc.Size = new System.Drawing.Size(117, 13);
			this.label_pokaz_esc.TabIndex = 7;
			this.label_pokaz_esc.Text = "ESC - wyjście z pokazu";
			this.label_pokaz_esc.Visible = false;
			// 
			// timer_suwak_efekt
			// 
			this.timer_suwak_efekt.Interval = 500;
			this.timer_suwak_efekt.Tick += new System.EventHandler(this.timer_suwak_efekt_Tick);
			// 
			// nasycenieToolStripMenuItem
			// 
			this.nasycenieToolStripMenuItem.Name = "nasycenieToolStripMenuItem";
			this.nasycenieToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.nasycenieToolStripMenuItem.Text = "Nasycenie";
			this.nasycenieToolStripMenuItem.Click += new System.EventHandler(this.nasycenieToolStripMenuItem_Click);
			// 
			// kontrastToolStripMenuItem
			// 
			this.kontrastToolStripMenuItem.Name = "kontrastToolStripMenuItem";
			this.kontrastToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
			this.kontrastToolStripMenuItem.Text = "Kontrast";
			this.kontrastToolStripMenuItem.Click += new System.EventHandler(this.kontrastToolStripMenuItem_Click);
			// 
			// pictureBox_temp
			// 
			this.pictureBox_temp.Location = new System.Drawing.Point(32, 76);
			this.pictureBox_temp.Name = "pictureBox_temp";
			this.pictureBox_temp.Size = new System.Drawing.Size(329, 155);
			this.pictureBox_temp.TabIndex = 6;
			this.pictureBox_temp.TabStop = false;
			this.pictureBox_temp.Visible = false;
			// 
			// button_otworz
			// 
			this.button_otworz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.button_otworz.Image = ((System.Drawing.Image)(resources.GetObject("button_otworz.Image")));
			this.button_otworz.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.button_otworz.Name = "button_otworz";
			this.button_otworz.Size = new System.Drawing.Size(23, 22);
			this.button_otworz.Text = "Otwórz";
			this.button_otworz.Click += new System.EventHandler(this.loadPictureButton_Click);
			// 
			// button_zapisz
			// 
			this.button_zapisz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.button_zapisz.Image = ((System.Drawing.Image)(resources.GetObject("button_zapisz.Image")));
			this.button_zapisz.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.button_zapisz.Name = "button_zapisz";
			this.button_zapisz.Size = new System.Drawing.Size(23, 22);
			this.button_zapisz.Text = "Zapisz jako";
			this.button_zapisz.Click += new System.EventHandler(this.button_zapisz_Click);
			// 
			// button_ustawienia
			// 
			this.button_ustawienia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.button_ustawienia.Image = ((System.Drawing.Image)(resources.GetObject("button_ustawienia.Image")));
			this.button_ustawienia.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.button_ustawienia.Name = "button_ustawienia";
			this.button_ustawienia.Size = new System.Drawing.Size(23, 22);
			this.button_ustawienia.Text = "Ustawienia";
			this.button_ustawienia.Click += new System.EventHandler(this.button_ustawienia_Click);
			// 
			// button_poprzedni
			// 
			this.button_poprzedni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.button_poprzedni.Image = ((System.Drawing.Image)(resources.GetObject("button_poprzedni.Image")));
			this.button_poprzedni.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.button_poprzedni.Name = "button_poprzedni";
			this.button_poprzedni.Size = new System.Drawing.Size(23, 22);
			this.button_poprzedni.Text = "Poprzedni obraz (Backspace)";
			this.button_poprzedni.Click += new System.EventHandler(this.button_poprzedni_Click);
			// 
			// button_nastepny
			// 
			this.button_nastepny.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.button_nastepny.Image = ((System.Drawing.Image)(resources.GetObject("button_nastepny.Image")));
			this.button_nastepny.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.button_nastepny.Name = "button_nastepny";
			this.button_nastepny.Size = new System.Drawing.Size(23, 22);
			this.button_nastepny.Text = "Następny obraz (Spacja)";
			this.button_nastepny.Click += new System.EventHandler(this.button_nastepny_Click);
			// 
			// button_pokaz
			// 
			this.button_pokaz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.button_pokaz.Image = ((System.Drawing.Image)(resources.GetObject("button_pokaz.Image")));
			this.button_pokaz.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.button_pokaz.Name = "button_pokaz";
			this.button_pokaz.Size = new System.Drawing.Size(23, 22);
			this.button_pokaz.Text = "Rozpocznij pokaz slajdów (F11)";
			this.button_pokaz.Click += new System.EventHandler(this.button_pokaz_Click);
			// 
			// button_info
			// 
			this.button_info.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.button_info.Image = ((System.Drawing.Image)(resources.GetObject("button_info.Image")));
			this.button_info.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.button_info.Name = "button_info";
			this.button_info.Size = new System.Drawing.Size(23, 22);
			this.button_info.Text = "O programie";
			this.button_info.Click += new System.EventHandler(this.button_info_Click);
			// 
			// scalablePictureBox
			// 
			this.scalablePictureBox.AllowDrop = true;
			this.scalablePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.scalablePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.scalablePictureBox.Location = new System.Drawing.Point(0, 43);
			this.scalablePictureBox.Name = "scalablePictureBox";
			this.scalablePictureBox.Size = new System.Drawing.Size(902, 418);
			this.scalablePictureBox.TabIndex = 2;
			this.scalablePictureBox.DragOver += new System.Windows.Forms.DragEventHandler(this.scalablePictureBox_DragOver);
			this.scalablePictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.scalablePictureBox_DragDrop);
			// 
			// ScalableDemoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(904, 463);
			this.Controls.Add(this.label_pokaz_esc);
			this.Controls.Add(this.pictureBox_temp);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.scalablePictureBox);
			this.Controls.Add(this.loadPictureButton);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "ScalableDemoForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "fotka";
			this.Load += new System.EventHandler(this.ScalableDemoForm_Load);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScalableDemoForm_MouseClick);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScalableDemoForm_FormClosed);
			this.Resize += new System.EventHandler(this.ScalableDemoForm_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScalableDemoForm_KeyDown);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_temp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
	}
}
