/*
 * Hosts the settings, list and graph tabs and ties them to one LogItemHandler created in the
 * constructor. The handler's events drive the views: LogItemsModified refreshes the list,
 * ParameterValuesRefreshed feeds the graph and the settings values, and MaxLogItemsReached saves
 * the log to a timestamped file. Recording starts either from the start button with the settings'
 * interval or in replay mode through InitCocoMode with the controller's sample rate, and both
 * raise BeforeLogStarted before the handler starts. Logs move to and from files through
 * ProtocolServiceFactory.ProtocolServiceInstance as LogDTO objects built from the settings page
 * and the handler's items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProtocolDTO;
using ProtocolServiceInterface;
using System.IO;
using Utilities;
using CSGUIControls;
using CoCoDTOServiceImpl;
using CoCoDTOService;
using CoCoDTOObjects;
using ProtocolCommon;


namespace ProtocolUserInterface
{
    /// <summary>
    /// Carries the path a DocumentInfoRequest handler may fill in; it stays null when no handler
    /// sets it, and the automatic save then falls back to the documents folder.
    /// </summary>
    public class DocumentInfoRequestArgs : EventArgs
    {
        public string Path;
    }

    public partial class UCProtocolDlg : UserControl
    {
        /// <summary>
        /// Created once in InitLogItemHandler; holds the recorded items that the list view, the
        /// graph and the file methods read.
        /// </summary>
        private LogItemHandler logItemHandler;
        public delegate void BeforeLogStartedHandler(object sender, EventArgs args);
        public delegate void DocumentInfoRequestHandler(object sender, DocumentInfoRequestArgs args);
        public event BeforeLogStartedHandler BeforeLogStarted;
        /// <summary>
        /// Raised only when the item limit is reached, to ask the host for the path of the
        /// automatic save.
        /// </summary>
        public event DocumentInfoRequestHandler DocumentInfoRequest;


        /// <summary>
        /// InitLogItemHandler must follow InitializeComponent, because it subscribes to and reads
        /// the child controls created there.
        /// </summary>
        public UCProtocolDlg()
        {
            InitializeComponent();

            ucProtocolSettings.toolStartRecording.Click += new EventHandler(btnStart_Click);
            ucProtocolSettings.toolStopRecording.Click += new EventHandler(btnStop_Click);
            ucProtocolLoggerListView.toolLoeschen.Click += new EventHandler(toolLoeschen_Click);
            ucProtocolLoggerGraphView.toolShowLog.Click += new EventHandler(toolShowLog_Click);
            ucProtocolLoggerGraphView.toolOpenDatalogger.Click += new EventHandler(toolOpenDatalogger_Click);

            InitLogItemHandler();
        }

        public LogItemHandler LogItemHandler
        {
            get { return logItemHandler; }
        }

        /// <summary>
        /// Loads a log through the protocol service and shows it on every tab; the list view and
        /// the handler are given the same list object from the log, so both work on one collection.
        /// It returns true unconditionally, so a failing read only shows up as an exception from
        /// the service.
        /// </summary>
        public bool ReadFromFile(string lPath, bool configurationOnly)
        {
            //Lesen der CSV-Datei mit Protokoll
            LogDTO log = ProtocolServiceFactory.ProtocolServiceInstance.ReadLog( lPath, configurationOnly );

            //Anzeigen der zugehoerigen Konfiguration
            ucProtocolSettings.Interval         = log.TimeInterval;
            ucProtocolSettings.IntervalTimeBase = log.IntervalTimeBase;
            ucProtocolSettings.LogParameterList = log.ParameterList;

            ucProtocolLoggerListView.LogItems = log.LogItems;
            logItemHandler.LogItems = log.LogItems;

            //Anzeigen der zugehoerigen Werte
            ucProtocolLoggerGraphView.InitGraph(log.TimeInterval, log.IntervalTimeBase, log.ParameterList);

            // The graph is set up in the same order as ShowGraph: axes from the settings, then the
            // time base from the items' timestamps, then the values.
            ucProtocolLoggerGraphView.InitGraphTimeBase(log.LogItems);
            ucProtocolLoggerGraphView.AppendToGraph(log.LogItems);

            return true;
        }

        /// <summary>
        /// With configurationOnly the LogItems property is left unset, so only interval, time base
        /// and parameter list reach the service; the method always returns true.
        /// </summary>
        public bool WriteToFile(string lPath, bool configurationOnly)
        {
            LogDTO log = new LogDTO();
            log.IntervalTimeBase = ucProtocolSettings.IntervalTimeBase;
            log.TimeInterval = ucProtocolSettings.Interval;
            log.ParameterList = ucProtocolSettings.LogParameterList;
           
            if (!configurationOnly)
            {
            log.LogItems = logItemHandler.LogItems;
            }
            //Schreiben als csv-Datei
            ProtocolServiceFactory.ProtocolServiceInstance.WriteLog( lPath, log );

            return true;
        }

        public bool SaveConfiguration()
        {
            // Cancelling the dialog writes nothing but still returns true.
            if (saveConfigurationDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                WriteToFile(saveConfigurationDialog.FileName, true);
            }
            return true;
        }

        /// <summary>
        /// Unlike WriteToFile this always includes the recorded items, which the service writes
        /// with ExportLogDataAsCSV.
        /// </summary>
        public bool ExportLogData()
        {
            if (exportFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                LogDTO log = new ProtocolDTO.LogDTO();
                log.IntervalTimeBase = ucProtocolSettings.IntervalTimeBase;
                log.TimeInterval = ucProtocolSettings.Interval;
                log.ParameterList = ucProtocolSettings.LogParameterList;
                log.LogItems = logItemHandler.LogItems;

                // The using block disposes the WaitCursor object when the export returns or
                // throws.
                using (new WaitCursor())
                {
                    ProtocolServiceFactory.ProtocolServiceInstance.ExportLogDataAsCSV(exportFileDialog.FileName, log);
                }
            }
            return true;
        }

        public void LoadSystemConfig()
        {
            ucProtocolSettings.ParameterGroups = ProtocolServiceFactory.ProtocolServiceInstance.GetParameterGroupList();
        }

        public void InitCocoMode()
        {
            // Replaying controller data cannot be started by hand; the interval comes from
            // SampleRateSec.
            ucProtocolSettings.toolStartRecording.Enabled = false;

            CoCoDTOService.CoCoDTOService cocoService = CoCoDTOServiceFactory.getInstance();
            OfflineLogParameterDTO config = null;

            // On a service error the message is shown and the method returns with the start button
            // already disabled and no logger started.
            CoCoDTOService.ServiceStatus status = cocoService.getOfflineLogParameterDTO(out config);
            if (status.Error)
            {
                MessageBox.Show(status.ErrorMsg, CSDictionary.Wordbook.getInstance().GetDictionaryText("Protokoll"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The interval field takes 1..120: longer rates are shown in minutes or hours.
            int interval = config.SampleRateSec;
            IntervalTimeBase intervalBase = IntervalTimeBase.s;
            // Example: 9000 s gives 150 minutes, still above 120, so 2 hours; 7200 s gives exactly
            // 120 minutes and stays in minutes. Integer division drops remainders, so 150 s
            // becomes 2 minutes.
            if (interval > 120)
            {
                interval /= 60;
                intervalBase = IntervalTimeBase.Minute;
            }
            if (interval > 120)
            {
                interval /= 60;
                intervalBase = IntervalTimeBase.Hour;
            }
            // A sample rate of 0 or below stays in seconds and is raised to 1 s.
            interval = Math.Max(interval, 1);

            ucProtocolSettings.Interval = interval;
            ucProtocolSettings.IntervalTimeBase = intervalBase;
            ucProtocolSettings.LogParameterList = config.ParameterList;
            ucProtocolLoggerGraphView.InitGraph(interval, intervalBase, config.ParameterList);
            DateTime minTimestamp, maxTimestamp;
            // In replay mode the graph's time axis spans the controller's recorded time range
            // rather than the log items.
            cocoService.GetTimeRange(out minTimestamp, out maxTimestamp);
            ucProtocolLoggerGraphView.InitGraphTimeBase(minTimestamp, maxTimestamp);
            // BeforeLogStarted is raised after the settings and graph are set up and before the
            // replay logger starts.
            SendBeforeLogStarted();

            logItemHandler.StartCoCoLogger();
        }

        public void InitOnlineMode()
        {
        }

        public void StopLogger()
        {
            logItemHandler.StopLogger();
            ucProtocolLoggerGraphView.Stop();
        }

        public void OnCloseView()
        {
            using (new WaitCursor())
            {
                StopLogger();
                ucProtocolLoggerGraphView.CloseWindow();
            }
        }

        public UCProtocolSettings ProtocolSettingsPage { get { return ucProtocolSettings; } }

        public UCProtocolLoggerListView ProtocolLoggerListViewPage { get { return ucProtocolLoggerListView; } }


        private void toolLoeschen_Click(object sender, EventArgs e)
        {
            logItemHandler.RemoveAllLogItems();
        }

        /// <summary>
        /// Ends the live graph and redraws it from all stored items.
        /// </summary>
        private void toolShowLog_Click(object sender, EventArgs e)
        {
            ucProtocolLoggerGraphView.Stop();
            ShowGraph();
        }

        /// <summary>
        /// Acts only when EnsureGraphIsVisible returns true: a running recording restarts the live
        /// graph with the current settings, otherwise the stored items are drawn.
        /// </summary>
        private void toolOpenDatalogger_Click(object sender, EventArgs e)
        {
            if (ucProtocolLoggerGraphView.EnsureGraphIsVisible())
            {
                if (logItemHandler.IsRunning)
                {
                    int logInterval = ucProtocolSettings.Interval;
                    IntervalTimeBase logIntervalTimeBase = ucProtocolSettings.IntervalTimeBase;
                    IList<LogParameterDTO> parameterlist = ucProtocolSettings.LogParameterList;
                    ucProtocolLoggerGraphView.Start(logInterval, logIntervalTimeBase, parameterlist);
                }
                else
                {
                    ShowGraph();
                }
            }
        }

        /// <summary>
        /// Rebuilds the graph from the handler's items using the settings page's current interval
        /// and parameters, not values stored with the items.
        /// </summary>
        private void ShowGraph()
        {
            List<LogItemDTO> logItems = logItemHandler.LogItems;
            int logInterval = ucProtocolSettings.Interval;
            IntervalTimeBase logIntervalTimeBase = ucProtocolSettings.IntervalTimeBase;
            IList<LogParameterDTO> parameterlist = ucProtocolSettings.LogParameterList;
            ucProtocolLoggerGraphView.InitGraph(logInterval, logIntervalTimeBase, parameterlist);
            ucProtocolLoggerGraphView.InitGraphTimeBase(logItems);
            ucProtocolLoggerGraphView.AppendToGraph(logItems);
        }

        /// <summary>
        /// Writes the full log, items included, to a file whose name carries the current time, so
        /// saves in different seconds get different names.
        /// </summary>
        private void logItemHandler_MaxLogItemsReached()
        {
            // Without a document path (no host answer, or a recording not saved yet) the save goes
            // to Protokoll.cslog in the user's documents.
            string path = GetPath() ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Protokoll.cslog");
            // A path without an extension gets the timestamp at its end.
            int indexOfDotsBeforeExtension = path.Length - Path.GetExtension(path).Length;

            // Example: a path ending in Protokoll.cslog becomes
            // Protokoll_yyyy-MM-dd--HH-mm-ss.cslog with the current time filled in.
            path = path.Insert(indexOfDotsBeforeExtension, DateTime.Now.ToString("_yyyy-MM-dd--HH-mm-ss"));

            WriteToFile(path, false);
        }

        private void SendBeforeLogStarted()
        {
            if (BeforeLogStarted != null)
            {
                BeforeLogStarted(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns null when no host handles DocumentInfoRequest or every handler leaves Path
        /// unset.
        /// </summary>
        private string GetPath()
        {
            DocumentInfoRequestArgs args = SendDocumentInfoRequest();
            return args.Path;
        }

        /// <summary>
        /// All subscribers get the same args object, so the last one to set Path decides the
        /// result.
        /// </summary>
        private DocumentInfoRequestArgs SendDocumentInfoRequest()
        {
            DocumentInfoRequestArgs args = new DocumentInfoRequestArgs();

            if (DocumentInfoRequest != null)
            {
                DocumentInfoRequest(this, args);
            }
            return args;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopLogger();
        }

        /// <summary>
        /// Interval and time base are read once so the graph and the handler's online logger get
        /// identical values; BeforeLogStarted precedes both.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            SendBeforeLogStarted();

            int logInterval = ucProtocolSettings.Interval;
            IntervalTimeBase logIntervalTimeBase = ucProtocolSettings.IntervalTimeBase;
            IList<LogParameterDTO> parameterlist = ucProtocolSettings.LogParameterList;
            ucProtocolLoggerGraphView.Start(logInterval, logIntervalTimeBase, parameterlist);
            logItemHandler.StartOnlineLogger(logInterval, logIntervalTimeBase);
        }

        private void InitLogItemHandler()
        {
            logItemHandler = new LogItemHandler(this);

            // The settings page reports removed configuration items to the handler,
            // LogItemsModified updates the list's row count, and each ParameterValuesRefreshed
            // goes to both the graph and the settings values.
            ucProtocolSettings.ConfigurationItemsRemoved += logItemHandler.OnConfigurationItemsRemoved;

            //init parameterlist to stop data transmission for not selected parameters of parameter groups
            logItemHandler.ParameterList = ucProtocolSettings.LogParameterList;

            logItemHandler.LogItemsModified += ucProtocolLoggerListView.OnLogItemsModified;
            logItemHandler.MaxLogItemsReached += logItemHandler_MaxLogItemsReached;
            // Reaching this limit leads to the automatic save in
            // logItemHandler_MaxLogItemsReached.
            logItemHandler.MaxLogItems = ApplicationStatus.MaxProtocolItems;

            logItemHandler.ParameterValuesRefreshed += ucProtocolLoggerGraphView.AppendToGraph;
            logItemHandler.ParameterValuesRefreshed += ucProtocolSettings.UpdateValues;

            // The list view reads its rows from the list returned here and relies on
            // LogItemsModified to update its row count.
            ucProtocolLoggerListView.LogItems = logItemHandler.LogItems;
        }
    }
}
