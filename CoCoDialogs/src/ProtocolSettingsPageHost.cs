/*
 * Hosts a values page and an offline settings control on two tabs, and merges their contents into
 * one OfflineLogParameterDTO. To load, the background worker runs with a null argument and fetches
 * the DTO from the service. SetResult then passes it to setOfflineLogParameterDTO, which splits it
 * between the tabs and turns the sample rate in seconds into the largest time base that divides it
 * exactly. To save, WriteConfig builds the DTO from both tabs and passes it on, and the worker's
 * non-null branch sends it to the service. Edits on the values page set ControlModified.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using CoCoDTOObjects;
using CoCoDTOService;
using CoCoDTOServiceImpl;
using CSGUIControls;
using log4net;
using ProtocolUserInterface;

#endregion

namespace CoCoDialogs
{
    public class ProtocolSettingsPageHost : CSBaseUserControl
    {
        private IContainer components;
        private UCProtocolSettings protocolSettingsPage;
        private CSGUIControls.CSTabControl csTabControl1;
        private CSGUIControls.CSTabPage settingsTabPage;
        private CSGUIControls.CSTabPage offlineProtocolTabPage;
        public OfflineProtocolSettingsUserControl offlineProtocolSettingsUserControl;
        /// <summary>
        /// Records failures to apply the sample interval to the values page.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(ProtocolSettingsPageHost));

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.protocolSettingsPage = new ProtocolUserInterface.UCProtocolSettings();
            this.csTabControl1 = new CSGUIControls.CSTabControl(this.components);
            this.settingsTabPage = new CSGUIControls.CSTabPage(this.components);
            this.offlineProtocolTabPage = new CSGUIControls.CSTabPage(this.components);
            this.offlineProtocolSettingsUserControl = new CoCoDialogs.OfflineProtocolSettingsUserControl();
            this.csTabControl1.SuspendLayout();
            this.settingsTabPage.SuspendLayout();
            this.offlineProtocolTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // protocolSettingsPage
            // 
            this.protocolSettingsPage.BackColor = System.Drawing.SystemColors.Info;
            this.protocolSettingsPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protocolSettingsPage.Interval = 10;
            this.protocolSettingsPage.IntervalTimeBase = ProtocolCommon.IntervalTimeBase.Sekunden;
            this.protocolSettingsPage.Location = new System.Drawing.Point(3, 3);
            this.protocolSettingsPage.Margin = new System.Windows.Forms.Padding(0);
            this.protocolSettingsPage.MinimumSize = new System.Drawing.Size(850, 350);
            this.protocolSettingsPage.Name = "protocolSettingsPage";
            this.protocolSettingsPage.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.protocolSettingsPage.Size = new System.Drawing.Size(950, 486);
            this.protocolSettingsPage.TabIndex = 0;
            // 
            // csTabControl1
            // 
            this.csTabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.csTabControl1.ControlModified = false;
            this.csTabControl1.Controls.Add(this.settingsTabPage);
            this.csTabControl1.Controls.Add(this.offlineProtocolTabPage);
            this.csTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTabControl1.Location = new System.Drawing.Point(0, 0);
            this.csTabControl1.Multiline = true;
            this.csTabControl1.Name = "csTabControl1";
            this.csTabControl1.SelectedIndex = 0;
            this.csTabControl1.Size = new System.Drawing.Size(964, 518);
            this.csTabControl1.TabIndex = 1;
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.ControlModified = false;
            this.settingsTabPage.Controls.Add(this.protocolSettingsPage);
            this.settingsTabPage.CustomText = "Werte";
            this.settingsTabPage.Location = new System.Drawing.Point(4, 4);
            this.settingsTabPage.Name = "settingsTabPage";
            this.settingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.settingsTabPage.Size = new System.Drawing.Size(956, 492);
            this.settingsTabPage.TabIndex = 0;
            this.settingsTabPage.Text = "Werte";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // offlineProtocolTabPage
            // 
            this.offlineProtocolTabPage.ControlModified = false;
            this.offlineProtocolTabPage.Controls.Add(this.offlineProtocolSettingsUserControl);
            this.offlineProtocolTabPage.CustomText = "Offline";
            this.offlineProtocolTabPage.Location = new System.Drawing.Point(4, 4);
            this.offlineProtocolTabPage.Name = "offlineProtocolTabPage";
            this.offlineProtocolTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.offlineProtocolTabPage.Size = new System.Drawing.Size(956, 492);
            this.offlineProtocolTabPage.TabIndex = 1;
            this.offlineProtocolTabPage.Text = "Offline";
            this.offlineProtocolTabPage.UseVisualStyleBackColor = true;
            // 
            // offlineProtocolSettingsUserControl
            // 
            this.offlineProtocolSettingsUserControl.BackColor = System.Drawing.SystemColors.Info;
            this.offlineProtocolSettingsUserControl.ControlModified = true;
            this.offlineProtocolSettingsUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.offlineProtocolSettingsUserControl.Location = new System.Drawing.Point(3, 3);
            this.offlineProtocolSettingsUserControl.Margin = new System.Windows.Forms.Padding(0);
            this.offlineProtocolSettingsUserControl.Name = "offlineProtocolSettingsUserControl";
            this.offlineProtocolSettingsUserControl.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.offlineProtocolSettingsUserControl.Size = new System.Drawing.Size(950, 486);
            this.offlineProtocolSettingsUserControl.TabIndex = 0;
            // 
            // ProtocolSettingsPageHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.csTabControl1);
            this.Name = "ProtocolSettingsPageHost";
            this.Size = new System.Drawing.Size(964, 518);
            this.csTabControl1.ResumeLayout(false);
            this.settingsTabPage.ResumeLayout(false);
            this.offlineProtocolTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public ProtocolSettingsPageHost()
        {
            InitializeComponent();
            // Edits made on the values page must mark the whole host as modified, or they would
            // not be seen as pending changes.
            protocolSettingsPage.SettingsModified += protocolSettingsPage_SettingsModified;
            // The parameter choices of the values page come from the devices on the bus.
            protocolSettingsPage.ParameterGroups = ProtocolServiceInterface.ProtocolServiceFactory.ProtocolServiceInstance.GetParameterGroupList();
        }

        private void protocolSettingsPage_SettingsModified(object sender, EventArgs args)
        {
            ControlModified = true;
        }

        /// <summary>
        /// Gathers the current state of both tabs into one DTO, which becomes the non-null argument
        /// that backgroundWorker_DoWork treats as data to save.
        /// </summary>
        public override void WriteConfig()
        {
            WriteConfig(getOfflineLogParameterDTO());
        }

        /// <summary>
        /// The offline control receives the whole DTO, while the values page receives only the
        /// parameter list and the interval.
        /// </summary>
        public void setOfflineLogParameterDTO(OfflineLogParameterDTO dto)
        {
            offlineProtocolSettingsUserControl.setOfflineLogParameterDTO(dto);
            protocolSettingsPage.LogParameterList = dto.ParameterList;
            // The hour and minute counts are non-zero only when the seconds divide evenly. For
            // example, 7200 gives 2 hours, 180 gives 3 minutes because 180 % 3600 is not 0, and 90
            // stays 90 seconds.
            var tmpInterval = dto.SampleRateSec;
            //investigate the right time base
            var hInterval = tmpInterval%3600 != 0 ? 0 : tmpInterval/3600;
            var mInterval = tmpInterval%60 != 0 ? 0 : tmpInterval/60;
            // If a setter throws, the error is logged, and a time base that was already set stays
            // in place.
            try
            {
                if (hInterval > 0)
                {
                    protocolSettingsPage.IntervalTimeBase = ProtocolCommon.IntervalTimeBase.Stunden;
                    protocolSettingsPage.Interval = hInterval;
                }
                else if (mInterval > 0)
                {
                    protocolSettingsPage.IntervalTimeBase = ProtocolCommon.IntervalTimeBase.Minuten;
                    protocolSettingsPage.Interval = mInterval;
                }
                else
                {
                    protocolSettingsPage.IntervalTimeBase = ProtocolCommon.IntervalTimeBase.Sekunden;
                    // Zero or a negative rate cannot be shown, so it becomes 1 second. For
                    // example, 0 gives hInterval 0 and mInterval 0 and ends up here.
                    protocolSettingsPage.Interval = tmpInterval > 0 ? tmpInterval : 1;
                }
            }
            catch (Exception ex)
            {
                logger.Error("invalid interval", ex);
            }
        }

        /// <summary>
        /// Starts from the offline control's DTO and appends the values page's parameters to its
        /// ParameterList. The interval is then converted back to seconds, so 2 hours becomes 7200.
        /// An unknown time base is treated as seconds.
        /// </summary>
        public OfflineLogParameterDTO getOfflineLogParameterDTO()
        {
            var rDTO = offlineProtocolSettingsUserControl.getOfflineLogParameterDTO();
            foreach (var par in protocolSettingsPage.LogParameterList)
            {
                rDTO.ParameterList.Add(par);
            }
            switch (protocolSettingsPage.IntervalTimeBase)
            {
                case ProtocolCommon.IntervalTimeBase.Sekunden:
                default:
                    rDTO.SampleRateSec = protocolSettingsPage.Interval;
                    break;
                case ProtocolCommon.IntervalTimeBase.Minuten:
                    rDTO.SampleRateSec = protocolSettingsPage.Interval*60;
                    break;
                case ProtocolCommon.IntervalTimeBase.Stunden:
                    rDTO.SampleRateSec = protocolSettingsPage.Interval*3600;
                    break;
            }
            return rDTO;
        }

        protected override void InitializeBackgroundWorker()
        {
            InitializeBackgroundWorker(backgroundWorker_DoWork);
        }

        /// <summary>
        /// Runs on the worker thread. A null argument loads the DTO and a non-null one saves it,
        /// and a service error becomes an exception that ends the work.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var threadWorker = sender as BackgroundWorker;
            var arg = e.Argument;
            CoCoDTOService.CoCoDTOService proxy = CoCoDTOServiceFactory.getInstance();
            if (arg == null)
            {
                //get the data
                OfflineLogParameterDTO resultDTO = null;
                ServiceStatus rStatus = proxy.getOfflineLogParameterDTO(out resultDTO);
                if (rStatus.Error)
                {
                    throw new Exception(rStatus.ErrorMsg);
                }
                else
                {
                    e.Result = resultDTO;
                }
            }
            else
            {
                //set the data
                var dto = (OfflineLogParameterDTO) arg;
                ServiceStatus rStatus = proxy.setOfflineLogParameterDTO(dto);
                if (rStatus.Error)
                {
                    throw new Exception(rStatus.ErrorMsg);
                }
                else
                {
                    e.Result = null;
                }
            }
            // asyncOpsAreDone is set only when no exception occurred and no cancel was requested.
            if (threadWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                asyncOpsAreDone.Set();
            }
        }

        /// <summary>
        /// Receives the DTO fetched on the load path and splits it across the two tabs.
        /// </summary>
        protected override void SetResult(object result)
        {
            setOfflineLogParameterDTO((OfflineLogParameterDTO) result);
        }

        private void Clear()
        {
        }
    }
}
