using System.Drawing;
using System.Windows.Forms;

namespace Org.Alrarex.WinForms
{
	/// <summary>
	/// Pełny ekran dla pokazu slajdów: Maximize zapamiętuje okno, Restore je przywraca.
	/// </summary>
	class FormState
	{
		private bool czyPelnyEkran;
		private FormWindowState stan;
		private FormBorderStyle ramka;
		private Rectangle granice;
		private bool naWierzchu;

		public void Maximize(Form okno)
		{
			// A second call while full screen would store the full-screen window as the one to
			// restore, so it changes nothing.
			if(czyPelnyEkran)
			{
				return;
			}
			czyPelnyEkran = true;
			stan = okno.WindowState;
			ramka = okno.FormBorderStyle;
			granice = okno.Bounds;
			naWierzchu = okno.TopMost;

			okno.WindowState = FormWindowState.Normal;
			okno.FormBorderStyle = FormBorderStyle.None;
			okno.TopMost = true;
			okno.Bounds = Screen.FromControl(okno).Bounds;
		}

		public void Restore(Form okno)
		{
			czyPelnyEkran = false;
			okno.TopMost = naWierzchu;
			okno.FormBorderStyle = ramka;
			okno.Bounds = granice;
			okno.WindowState = stan;
		}
	}
}
