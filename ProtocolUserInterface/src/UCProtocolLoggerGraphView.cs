using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CSDictionary;
using ProtocolCommon;
using ProtocolDTO;
using ZedGraph;
using log4net;

namespace ProtocolUserInterface
{
    /// <summary>
    /// Draws the recorded values of the parameters with the Graph column set, one curve each, over
    /// the time. The graph can be moved into a window of its own (toolOpenDatalogger); closing that
    /// window puts it back here.
    /// </summary>
    public class UCProtocolLoggerGraphView : UserControl
    {
        /// <summary>
        /// Running: while a recording runs, the time axis shows the newest 60 intervals.
        /// Complete: it shows the whole recording.
        /// </summary>
        public enum DataSeriesModeEnum
        {
            Running,
            Complete
        }

        private static ILog logger = LogManager.GetLogger(typeof(UCProtocolLoggerGraphView));

        private const int RunningIntervals = 60;

        private ToolStrip toolStrip;
        internal ToolStripButton toolShowLog;
        internal ToolStripButton toolOpenDatalogger;
        private ZedGraphControl zedGraph;
        private Form graphWindow;

        /// <summary>
        /// The curve of each parameter shown, keyed by the parameter instance the items refer to.
        /// </summary>
        private Dictionary<LogParameterDTO, LineItem> curves = new Dictionary<LogParameterDTO, LineItem>();
        private double intervalDays;
        private bool isRunning;
        private DataSeriesModeEnum dataSeriesMode = DataSeriesModeEnum.Running;

        public UCProtocolLoggerGraphView()
        {
            Wordbook dict = Wordbook.getInstance();
            toolShowLog = new ToolStripButton(dict.GetDictionaryText("Aufzeichnung anzeigen"));
            toolShowLog.ToolTipText = dict.GetDictionaryText("Zeigt die aufgezeichneten Werte im Graph");
            toolOpenDatalogger = new ToolStripButton(dict.GetDictionaryText("Eigenes Fenster"));
            toolOpenDatalogger.ToolTipText = dict.GetDictionaryText("Zeigt den Graph in einem eigenen Fenster");
            toolStrip = new ToolStrip();
            toolStrip.Items.AddRange(new ToolStripItem[] { toolShowLog, toolOpenDatalogger });
            toolStrip.RenderMode = ToolStripRenderMode.System;

            zedGraph = new ZedGraphControl();
            zedGraph.Dock = DockStyle.Fill;
            GraphPane pane = zedGraph.GraphPane;
            pane.Title.IsVisible = false;
            pane.XAxis.Title.Text = dict.GetDictionaryText("Zeitstempel");
            pane.YAxis.Title.Text = dict.GetDictionaryText("Wert");
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "HH:mm:ss";

            Controls.Add(zedGraph);
            Controls.Add(toolStrip);
        }

        public DataSeriesModeEnum DataSeriesMode
        {
            get { return dataSeriesMode; }
            set { dataSeriesMode = value; }
        }

        public void InitGraph(int interval, IntervalTimeBase intervalTimeBase, IList<LogParameterDTO> parameterList)
        {
            intervalDays = IntervalTimeBaseUtil.GetMilliSeconds(interval, intervalTimeBase) / 86400000.0;
            GraphPane pane = zedGraph.GraphPane;
            pane.CurveList.Clear();
            curves.Clear();
            ColorSymbolRotator rotator = new ColorSymbolRotator();
            foreach (LogParameterDTO param in parameterList)
            {
                if (param.IsGraphEnabled)
                {
                    string label = param.ParameterName + " (" + param.DeviceName + ")";
                    curves[param] = pane.AddCurve(label, new PointPairList(), rotator.NextColor, SymbolType.None);
                }
            }
            Redraw();
        }

        public void InitGraphTimeBase(List<LogItemDTO> logItems)
        {
            if (logItems.Count > 0)
            {
                InitGraphTimeBase(logItems[0].Value.Timestamp, logItems[logItems.Count - 1].Value.Timestamp);
            }
        }

        public void InitGraphTimeBase(DateTime minTimestamp, DateTime maxTimestamp)
        {
            Scale scale = zedGraph.GraphPane.XAxis.Scale;
            scale.Min = new XDate(minTimestamp);
            // A single point still gets an axis one interval wide.
            scale.Max = Math.Max(new XDate(maxTimestamp), scale.Min + intervalDays);
            Redraw();
        }

        /// <summary>
        /// Adds the values of the items to their curves; the time axis grows to take them in.
        /// </summary>
        public void AppendToGraph(IList<LogItemDTO> logItems)
        {
            Scale scale = zedGraph.GraphPane.XAxis.Scale;
            LineItem curve;
            foreach (LogItemDTO item in logItems)
            {
                if (curves.TryGetValue(item.LogParameter, out curve))
                {
                    double x = new XDate(item.Value.Timestamp);
                    curve.AddPoint(x, Util.ToGraphValue(item.Value));
                    scale.Max = Math.Max(scale.Max, x);
                    scale.Min = Math.Min(scale.Min, x);
                }
            }
            if (isRunning && dataSeriesMode == DataSeriesModeEnum.Running)
            {
                scale.Min = Math.Max(scale.Min, scale.Max - RunningIntervals * intervalDays);
            }
            Redraw();
        }

        public void Start(int interval, IntervalTimeBase intervalTimeBase, IList<LogParameterDTO> parameterList)
        {
            InitGraph(interval, intervalTimeBase, parameterList);
            DateTime now = DateTime.Now;
            InitGraphTimeBase(now, now);
            isRunning = true;
        }

        public void Stop()
        {
            isRunning = false;
        }

        /// <summary>
        /// Shows the graph in its own window, opening it when needed; true once it is visible.
        /// </summary>
        public bool EnsureGraphIsVisible()
        {
            if (graphWindow == null)
            {
                graphWindow = new Form();
                graphWindow.Text = Wordbook.getInstance().GetDictionaryText("Graph");
                graphWindow.Size = new Size(900, 600);
                graphWindow.Controls.Add(zedGraph);
                graphWindow.FormClosed += new FormClosedEventHandler(graphWindow_FormClosed);
                graphWindow.Show(FindForm());
            }
            graphWindow.Activate();
            return graphWindow.Visible;
        }

        public void CloseWindow()
        {
            if (graphWindow != null)
            {
                graphWindow.Close();
            }
        }

        private void graphWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            graphWindow = null;
            Controls.Add(zedGraph);
            // In front, so it is docked after the tool strip and fills the rest.
            zedGraph.BringToFront();
        }

        private void Redraw()
        {
            zedGraph.AxisChange();
            zedGraph.Invalidate();
        }
    }
}
