using System;
using System.Drawing;
using System.Windows.Forms;
using CSDictionary;

namespace Startup
{
	/// <summary>
	/// The main window: a frame with its menu; every text goes through the Wordbook.
	/// </summary>
	public class MainForm : Form
	{
		private Wordbook book = Wordbook.getInstance();
		protected MenuStrip menu = new MenuStrip();
		protected ToolStripMenuItem fileMenu;

		public MainForm()
		{
			Text = book.GetDictionaryText("CoCo Konfiguration");
			Size = new Size(1024, 768);
			KeyPreview = true;

			fileMenu = new ToolStripMenuItem(book.GetDictionaryText("Datei"));
			fileMenu.DropDownItems.Add(new ToolStripSeparator());
			fileMenu.DropDownItems.Add(book.GetDictionaryText("Beenden"), null, delegate { Close(); });
			menu.Items.Add(fileMenu);
			MainMenuStrip = menu;
			Controls.Add(menu);
		}
	}
}
