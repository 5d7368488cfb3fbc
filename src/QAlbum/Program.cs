using System;
using System.Windows.Forms;

namespace QAlbum
{
	static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its dialogs and drag and drop.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new ScalableDemoForm());
		}
	}
}
