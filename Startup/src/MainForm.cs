using System;
using System.Drawing;
using System.Windows.Forms;
using CSDictionary;
using CoCoDialogs;
using CoCoDTOServiceImpl;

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
		protected CoCoDialogUserControl cocoView;
		private ProtocolMenu protocolMenu = new ProtocolMenu();
		private string cocoPath;

		public MainForm()
		{
			Text = book.GetDictionaryText("CoCo Konfiguration");
			Size = new Size(1024, 768);
			KeyPreview = true;

			fileMenu = new ToolStripMenuItem(book.GetDictionaryText("Datei"));
			fileMenu.DropDownItems.Add(book.GetDictionaryText("Neu"), null, delegate { cocoPath = null; NewCoCoView(); cocoView.InitFileNew(); cocoView.OnInitialUpdate(); });
			fileMenu.DropDownItems.Add(book.GetDictionaryText("Öffnen..."), null, delegate { OpenCoCoFile(); });
			fileMenu.DropDownItems.Add(book.GetDictionaryText("Speichern"), null, delegate { SaveCoCoFile(cocoPath); });
			fileMenu.DropDownItems.Add(book.GetDictionaryText("Speichern unter..."), null, delegate { SaveCoCoFile(null); });
			fileMenu.DropDownItems.Add(book.GetDictionaryText("Parameter exportieren..."), null, delegate { ParameterExportCommand.Export(this); });
			fileMenu.DropDownItems.Add(new ToolStripSeparator());
			fileMenu.DropDownItems.Add(book.GetDictionaryText("Beenden"), null, delegate { Close(); });
			menu.Items.Add(fileMenu);
			menu.Items.Add(protocolMenu);
			MainMenuStrip = menu;
			NewCoCoView();
			Shown += delegate { cocoView.OnInitialUpdate(); };
			// Mono's tab control fails when its pages are disposed with the focus in one of them
			FormClosed += delegate { cocoView.SelectNextControl(null, true, true, true, true); };
			Controls.Add(menu);
		}

		/// <summary>
		/// A fresh CoCo settings view in place of the one before (Datei / Neu: every page empty).
		/// </summary>
		private void NewCoCoView()
		{
			if (cocoView != null)
			{
				KeyDown -= cocoView.keydown;
				cocoView.SelectNextControl(null, true, true, true, true);
				cocoView.Dispose();
			}
			// the CoCo settings view fills the window under the menu; Ctrl+P goes to its keydown
			cocoView = new CoCoDialogUserControl();
			cocoView.Dock = DockStyle.Fill;
			Controls.Add(cocoView);
			cocoView.BringToFront();
			KeyDown += cocoView.keydown;
			cocoView.protocolSettingsPageHost.offlineProtocolSettingsUserControl.csButtonLoadProtocol.Click += delegate { protocolMenu.ReadDatalogger(); };
			if (CoCoDTOServiceFactory.getInstance().IsConnected())
			{
				cocoView.Init4Communication();
			}
		}

		/// <summary>
		/// Closing validates no field: Mono validates every field there, and the CoCo view's empty
		/// MAC address box (before a read) would keep the window open.
		/// </summary>
		public override bool ValidateChildren()
		{
			return true;
		}

		/// <summary>
		/// Datei / Öffnen: a CoCo configuration file into every page of the CoCo view.
		/// </summary>
		public void OpenCoCoFile()
		{
			using (OpenFileDialog fileDialog = new OpenFileDialog())
			{
				fileDialog.Filter = "CoCo files (*.xml)|*.xml";
				if (fileDialog.ShowDialog() == DialogResult.OK && cocoView.ReadFromFile(fileDialog.FileName))
				{
					cocoPath = fileDialog.FileName;
				}
			}
		}

		/// <summary>
		/// Datei / Speichern: every page of the CoCo view into the given file; null asks for one.
		/// </summary>
		public void SaveCoCoFile(string file)
		{
			if (file == null)
			{
				using (SaveFileDialog fileDialog = new SaveFileDialog())
				{
					fileDialog.Filter = "CoCo files (*.xml)|*.xml";
					fileDialog.DefaultExt = "xml";
					if (fileDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					file = fileDialog.FileName;
				}
			}
			if (cocoView.WriteToFile(file))
			{
				cocoPath = file;
			}
		}
	}
}
