using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using CommonDTO;
using CoCoDTOServiceImpl;
using ProtocolCommon;
using ProtocolDTO;
using ProtocolServiceInterface;
using log4net;

namespace ProtocolUserInterface
{
    /// <summary>
    /// Records the values of the chosen parameters: online, read through the protocol service every
    /// interval, or from the controller's data logger, page by page. The reading runs off the UI
    /// thread; the items are added and the events raised on the owner's thread.
    /// </summary>
    public class LogItemHandler
    {
        private static ILog logger = LogManager.GetLogger(typeof(LogItemHandler));

        public delegate void MaxLogItemsReachedHandler();
        public delegate void ParameterValuesRefreshedHandler(IList<LogItemDTO> logItems);

        public event EventHandler LogItemsModified;
        public event MaxLogItemsReachedHandler MaxLogItemsReached;
        public event ParameterValuesRefreshedHandler ParameterValuesRefreshed;

        private readonly Control owner;
        private readonly object timerLock = new object();
        private System.Threading.Timer timer;
        private int intervalMilliSeconds;
        private volatile bool isRunning;

        /// <summary>
        /// Shared with the list view: it is changed in place, never replaced, except by the setter.
        /// </summary>
        private List<LogItemDTO> logItems = new List<LogItemDTO>();
        private IList<LogParameterDTO> parameterList = new List<LogParameterDTO>();
        private int maxLogItems;

        public LogItemHandler(Control owner)
        {
            this.owner = owner;
        }

        public List<LogItemDTO> LogItems
        {
            get { return logItems; }
            set { logItems = value; }
        }

        /// <summary>
        /// The parameters read online; the settings page's own list, so later changes take effect.
        /// </summary>
        public IList<LogParameterDTO> ParameterList
        {
            set { parameterList = value; }
        }

        /// <summary>
        /// At this count MaxLogItemsReached is raised and the list starts anew; 0 or less: no limit.
        /// </summary>
        public int MaxLogItems
        {
            set { maxLogItems = value; }
        }

        public bool IsRunning
        {
            get { return isRunning; }
        }

        public void StartOnlineLogger(int interval, IntervalTimeBase intervalTimeBase)
        {
            StopLogger();
            lock (timerLock)
            {
                intervalMilliSeconds = IntervalTimeBaseUtil.GetMilliSeconds(interval, intervalTimeBase);
                isRunning = true;
                timer = new System.Threading.Timer(new TimerCallback(ReadOnlineValues), null, 0, Timeout.Infinite);
            }
        }

        public void StartCoCoLogger()
        {
            StopLogger();
            isRunning = true;
            Thread thread = new Thread(new ThreadStart(ReadCoCoLogger));
            thread.IsBackground = true;
            thread.Start();
        }

        public void StopLogger()
        {
            lock (timerLock)
            {
                isRunning = false;
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        public void RemoveAllLogItems()
        {
            logItems.Clear();
            SendLogItemsModified();
        }

        /// <summary>
        /// Drops the recorded items of the parameters taken out of the configuration.
        /// </summary>
        public void OnConfigurationItemsRemoved(bool allRemoved, List<LogParameterDTO> removedParameterList)
        {
            if (allRemoved)
            {
                logItems.Clear();
            }
            else
            {
                logItems.RemoveAll(delegate(LogItemDTO item) { return removedParameterList.Contains(item.LogParameter); });
            }
            SendLogItemsModified();
        }

        /// <summary>
        /// Timer thread: reads the values once and sets the timer for the next interval.
        /// </summary>
        private void ReadOnlineValues(object state)
        {
            try
            {
                List<LogParameterDTO> parameters = new List<LogParameterDTO>(parameterList);
                List<string> converterIds = parameters.ConvertAll(delegate(LogParameterDTO p) { return p.ConverterId; });
                List<ParameterValueDTO> values = ProtocolServiceFactory.ProtocolServiceInstance.ReadValues(converterIds);

                List<LogItemDTO> newItems = new List<LogItemDTO>();
                foreach (ParameterValueDTO value in values)
                {
                    LogParameterDTO param = parameters.Find(delegate(LogParameterDTO p) { return p.ConverterId == value.ConverterId; });
                    if (param != null)
                    {
                        newItems.Add(new LogItemDTO(value, param));
                    }
                }
                owner.BeginInvoke(new MethodInvoker(delegate { AddLogItems(newItems); }));
            }
            catch (Exception ex)
            {
                logger.Error("Reading the protocol values failed", ex);
            }

            lock (timerLock)
            {
                if (isRunning && timer != null)
                {
                    timer.Change(intervalMilliSeconds, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// Worker thread: reads every page of the controller's data logger.
        /// </summary>
        private void ReadCoCoLogger()
        {
            try
            {
                CoCoDTOService.CoCoDTOService cocoService = CoCoDTOServiceFactory.getInstance();
                int pages;
                cocoService.getLogItemPageCount(out pages);
                for (int page = 0; page < pages && isRunning; page++)
                {
                    IList<LogItemDTO> pageItems;
                    CoCoDTOService.ServiceStatus status = cocoService.getLogItemDTOs(out pageItems, page);
                    if (status.Error)
                    {
                        logger.Error("Reading data logger page " + page + " failed: " + status.ErrorMsg);
                        break;
                    }
                    owner.BeginInvoke(new MethodInvoker(delegate { AddLogItems(pageItems); }));
                }
                // Queued behind the pages, so all of them are added before the logger counts as stopped.
                owner.BeginInvoke(new MethodInvoker(StopLogger));
            }
            catch (Exception ex)
            {
                // also when the window was closed during the read
                logger.Error("Reading the data logger failed", ex);
                StopLogger();
            }
        }

        /// <summary>
        /// UI thread: appends the items, updates the value column and raises the events.
        /// </summary>
        private void AddLogItems(IList<LogItemDTO> newItems)
        {
            if (!isRunning)
            {
                return;
            }
            foreach (LogItemDTO item in newItems)
            {
                item.LogParameter.ValueStr = Util.ToDisplayValue(item.Value);
            }
            logItems.AddRange(newItems);

            if (ParameterValuesRefreshed != null)
            {
                ParameterValuesRefreshed(newItems);
            }
            SendLogItemsModified();

            if (maxLogItems > 0 && logItems.Count >= maxLogItems)
            {
                if (MaxLogItemsReached != null)
                {
                    MaxLogItemsReached();
                }
                // The full list has been saved by now; the recording goes on in an empty one.
                RemoveAllLogItems();
            }
        }

        private void SendLogItemsModified()
        {
            if (LogItemsModified != null)
            {
                LogItemsModified(this, EventArgs.Empty);
            }
        }
    }
}
