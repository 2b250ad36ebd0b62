using System;
using System.Windows.Forms;
using CSDictionary;
using log4net;
using ProtocolUserInterface;

namespace Startup
{
	/// <summary>
	/// The main window's protocol menu: opens the protocol window (DlgProtocol) and gives its
	/// UCProtocolDlg the host's commands, as the native program did: open and save a recording
	/// (.cslog), save the configuration, export, read the controller's data logger.
	/// </summary>
	public class ProtocolMenu : ToolStripMenuItem
	{
		static ILog log = LogManager.GetLogger(typeof(ProtocolMenu));

		private Wordbook book = Wordbook.getInstance();
		private DlgProtocol dialog;
		private string path;

		public ProtocolMenu()
		{
			Text = book.GetDictionaryText("Protokoll");
			DropDownItems.Add(book.GetDictionaryText("Protokollfenster"), null, delegate { Open(); });
			DropDownItems.Add(book.GetDictionaryText("Aufzeichnung öffnen..."), null, delegate { OpenRecording(); });
			DropDownItems.Add(book.GetDictionaryText("Aufzeichnung speichern"), null, delegate { SaveRecording(path); });
			DropDownItems.Add(book.GetDictionaryText("Aufzeichnung speichern unter..."), null, delegate { SaveRecording(null); });
			DropDownItems.Add(book.GetDictionaryText("Konfiguration speichern..."), null, delegate { Open().SaveConfiguration(); });
			DropDownItems.Add(book.GetDictionaryText("Exportieren..."), null, delegate { Open().ExportLogData(); });
			DropDownItems.Add(book.GetDictionaryText("Datenlogger auslesen"), null, delegate { ReadDatalogger(); });
		}

		/// <summary>
		/// The recording's file: opened or saved last; null for a new recording.
		/// </summary>
		public string RecordingPath
		{
			get { return path; }
		}

		/// <summary>
		/// Shows the protocol window, created with the parameter choices on first use.
		/// </summary>
		public UCProtocolDlg Open()
		{
			if (dialog == null)
			{
				dialog = new DlgProtocol();
				UCProtocolDlg protocol = dialog.GetProtocolCtrl();
				protocol.DocumentInfoRequest += delegate(object sender, DocumentInfoRequestArgs args) { args.Path = path; };
				// a Graph box ticked last is still an edit of the grid: it goes into the settings first
				protocol.BeforeLogStarted += delegate { protocol.ProtocolSettingsPage.CommitEdit(); };
				protocol.LoadSystemConfig();
				dialog.FormClosing += delegate { protocol.OnCloseView(); };
				// Mono's tab control fails when its pages are disposed with the focus in one of them
				dialog.FormClosed += delegate { protocol.SelectNextControl(null, true, true, true, true); dialog = null; path = null; };
				dialog.Show();
			}
			dialog.Activate();
			return dialog.GetProtocolCtrl();
		}

		/// <summary>
		/// Replays the controller's data logger in a new protocol window (the replay cannot be
		/// recorded on); the window open before is closed.
		/// </summary>
		public UCProtocolDlg ReadDatalogger()
		{
			if (dialog != null)
			{
				dialog.Close();
			}
			UCProtocolDlg protocol = Open();
			protocol.InitCocoMode();
			return protocol;
		}

		public void OpenRecording()
		{
			using (OpenFileDialog fileDialog = new OpenFileDialog())
			{
				fileDialog.Filter = "cslog files (*.cslog)|*.cslog";
				if (fileDialog.ShowDialog() == DialogResult.OK)
				{
					Open().ReadFromFile(fileDialog.FileName, false);
					path = fileDialog.FileName;
					log.Info("recording read: " + path);
				}
			}
		}

		/// <summary>
		/// Writes the recording to the given file; null asks for one.
		/// </summary>
		public void SaveRecording(string file)
		{
			if (file == null)
			{
				using (SaveFileDialog fileDialog = new SaveFileDialog())
				{
					fileDialog.Filter = "cslog files (*.cslog)|*.cslog";
					fileDialog.DefaultExt = "cslog";
					if (fileDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					file = fileDialog.FileName;
				}
			}
			Open().WriteToFile(file, false);
			path = file;
			log.Info("recording written: " + path);
		}
	}
}
