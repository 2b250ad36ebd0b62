/*
 * Shows and edits three entry channels and two output channels of a device, each in its own nested
 * control laid out in a two-row table. EntryOutputConfigWrapper carries both lists between the
 * controls and the background worker, and list position is the channel number. A worker run with a
 * null argument reads every channel through the service into a wrapper, which SetResult passes to
 * SetEntryOutputConfigWrapper to fill the controls. For saving, GetEntryOutputConfigWrapper
 * collects each control's DTO in fixed order, and a worker run given that wrapper writes each item
 * to the channel matching its index.
 */
using CoCoDTOObjects;
using CoCoDTOService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CoCoDTOServiceImpl;
using CSGUIControls;

namespace CoCoDialogs
{
    public class EntryConfigurationControl : CSBaseUserControl
    {
        /// <summary>
        /// Holds entry and output DTOs in channel order, so index 0 of each list is channel 0 on
        /// the device.
        /// </summary>
        public class EntryOutputConfigWrapper
        {
            /// <summary>
            /// Bounds the entry loops in loading, writing and filling, and the number of entry
            /// controls they address.
            /// </summary>
            public const int MAX_ENTRIES = 3;
            /// <summary>
            /// Bounds the output loops in the same way, matching the two output controls.
            /// </summary>
            public const int MAX_OUTPUTS = 2;
            private List <EntryDTO> entryDTOs = new List<EntryDTO>();

            /// <summary>
            /// Gives direct access to the live list, so changes made through it show up in later
            /// getEntryDTOs calls, and the setter replaces the list outright.
            /// </summary>
            public List<EntryDTO> EntryDTOs
            {
                get { return entryDTOs; }
                set { entryDTOs = value; }
            }

            public void add(EntryDTO dto)
            {
                if (entryDTOs.Count > MAX_ENTRIES)
                {
                    throw new Exception("invalid usage");
                }
                entryDTOs.Add(dto);
            }

            /// <summary>
            /// ToArray returns a new array, so callers can change the array without touching the
            /// stored list.
            /// </summary>
            public EntryDTO[] getEntryDTOs()
            {
                return entryDTOs.ToArray();
            }


            private List<OutputDTO> outputDTOs = new List<OutputDTO>();

            /// <summary>
            /// Like EntryDTOs, this exposes the live output list and lets callers replace it.
            /// </summary>
            public List<OutputDTO> OutputDTOs
            {
                get { return outputDTOs; }
                set { outputDTOs = value; }
            }

            public void add(OutputDTO dto)
            {
                if (outputDTOs.Count > MAX_ENTRIES)
                {
                    throw new Exception("invalid usage");
                }
                outputDTOs.Add(dto);
            }

            /// <summary>
            /// Returns a fresh array copy of the outputs in channel order.
            /// </summary>
            public OutputDTO[] getOutputDTOs()
            {
                return outputDTOs.ToArray();
            }
        }
        /// <summary>
        /// Builds the table and the five nested controls before any data is loaded.
        /// </summary>
        public EntryConfigurationControl()
        {
            InitializeComponent();
        }

        public override void WriteConfig()
        {
            // Collects the current edits from all five nested controls before handing them on to
            // be written.
            WriteConfig(GetEntryOutputConfigWrapper());
        }
        /// <summary>
        /// Fills the nested controls by position: entry index 0 to 2 and output index 0 to 1. Each
        /// loop stops at the first null or missing element, so controls after it keep whatever they
        /// showed before.
        /// </summary>
        public void SetEntryOutputConfigWrapper(EntryOutputConfigWrapper entryOutputConfigWrapper)
        {
            EntryDTO[] entryDtos = entryOutputConfigWrapper.getEntryDTOs();
            // For entries [a, null, c], only entryNestedControl1 is filled, and
            // entryNestedControl3 never receives c.
            for (int i = 0; i < EntryOutputConfigWrapper.MAX_ENTRIES && (i<entryDtos.Length && entryDtos[i] != null); i++)
            {
                switch (i)
                {
                    case 0: entryNestedControl1.setEntryDTO(entryDtos[i]); break;
                    case 1: entryNestedControl2.setEntryDTO(entryDtos[i]); break;
                    case 2: entryNestedControl3.setEntryDTO(entryDtos[i]); break;
                }
            }

            OutputDTO[] outputDtos = entryOutputConfigWrapper.getOutputDTOs();
            // Uses the same stop-at-first-null rule as the entry loop, capped at two outputs.
            for (int i = 0; i < EntryOutputConfigWrapper.MAX_OUTPUTS && (i < outputDtos.Length && outputDtos[i] != null); i++)
            {
                switch (i)
                {
                    case 0: outputNestedControl1.setOutputDTO(outputDtos[i]); break;
                    case 1: outputNestedControl2.setOutputDTO(outputDtos[i]); break;
                }
            }
        }

        /// <summary>
        /// The order of the add calls fixes the channel index used on writing: the three entries
        /// become indices 0, 1 and 2, and the two outputs become indices 0 and 1. Reordering these
        /// lines sends settings to a different channel.
        /// </summary>
        public EntryOutputConfigWrapper GetEntryOutputConfigWrapper()
        {
            // Starts empty, so the list indices come only from the add calls below.
            EntryOutputConfigWrapper wrapper = new EntryOutputConfigWrapper();

            wrapper.add(entryNestedControl1.getEntryDTO());
            wrapper.add(entryNestedControl2.getEntryDTO());
            wrapper.add(entryNestedControl3.getEntryDTO());
            wrapper.add(outputNestedControl1.getOutputDTO());
            wrapper.add(outputNestedControl2.getOutputDTO());
            return wrapper;
        }

        protected override void InitializeBackgroundWorker()
        {
            // Registers the DoWork handler below as the routine the base class runs in the
            // background.
            InitializeBackgroundWorker(backgroundWorker_DoWork);
        }

        /// <summary>
        /// A null argument means load: every channel is read from the service and the filled
        /// wrapper becomes the result. Any other argument is taken as a wrapper to write, and the
        /// result is null.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Kept so the cancellation flag can be read after the service calls.
            BackgroundWorker worker = sender as BackgroundWorker;
            object args = e.Argument;
            // The service instance is fetched again on every run, for loading and writing alike.
            CoCoDTOService.CoCoDTOService service = CoCoDTOServiceFactory.getInstance();
            // Each service call overwrites this status, and each status is checked right after its
            // call.
            CoCoDTOService.ServiceStatus srvStatus = null;


            //e.Result is EntryOutputConfigWrapper 
            if (args == null)
            {
                EntryOutputConfigWrapper wrapper = new EntryOutputConfigWrapper();

                // Reads channels 0 to 2 in order and adds them, so each DTO lands at the index of
                // its channel.
                for (int i = 0; i < EntryOutputConfigWrapper.MAX_ENTRIES; i++)
                {
                    EntryDTO dto = null;
                    // The loop counter is passed as the channel number, so the wrapper's list
                    // order matches the device channels.
                    srvStatus = service.getEntryDTO(out dto, (short) i);
                    if (srvStatus.Error)
                    {
                        // The first service error ends the whole load with an exception, so no
                        // partial wrapper is ever returned.
                        throw new Exception(srvStatus.ErrorMsg);
                    }
                    // The service's DTO is added without a null check, so it may reach
                    // SetEntryOutputConfigWrapper as null, and filling then stops at that
                    // position.
                    wrapper.add(dto);
                }

                for (int i = 0; i < EntryOutputConfigWrapper.MAX_OUTPUTS; i++)
                {
                    OutputDTO dto = null;
                    // The output channel index is passed as a short in the same way as for
                    // entries.
                    srvStatus = service.getOutputDTO(out dto, (short)i);
                    if (srvStatus.Error)
                    {
                        throw new Exception(srvStatus.ErrorMsg);
                    }
                    wrapper.add(dto);
                }

                // Only a wrapper with all five reads done reaches the result.
                e.Result = wrapper;
            }
            else
            // args is EntryOutputConfigWrapper 
            {
                EntryOutputConfigWrapper wrapper = args as EntryOutputConfigWrapper;

                // The array copy is fixed before writing, so changes made to the wrapper's lists
                // during the loop are not written.
                EntryDTO[] entryDtos = wrapper.getEntryDTOs();
                // Writes only as many entries as the wrapper holds, capped at three. A wrapper
                // with fewer entries leaves the higher channels on the device unchanged.
                for (int i = 0; (i < EntryOutputConfigWrapper.MAX_ENTRIES && (i<entryDtos.Length)); i++)
                {
                    // Each entry is sent as stored, including a null element, with its list index
                    // as the channel number.
                    srvStatus = service.setEntryDTO(entryDtos[i], (short) i);
                    if (srvStatus.Error)
                    {
                        // Channels before the failing one have already been written when this
                        // throws; the device keeps those changes.
                        throw new Exception(srvStatus.ErrorMsg);
                    }
                }

                CoCoDTOObjects.OutputDTO[] outputs = wrapper.getOutputDTOs();
                // Writes outputs only after every entry has been written.
                for (int i = 0; i < EntryOutputConfigWrapper.MAX_OUTPUTS && (i < outputs.Length); i++)
                {
                    srvStatus = service.setOutputDTO(outputs[i], (short) i);
                    if (srvStatus.Error)
                    {
                        throw new Exception(srvStatus.ErrorMsg);
                    }
                }

                // The write branch returns no data.
                e.Result = null;
            }

            // Cancellation is checked only after all service calls have finished, so a cancelled
            // load or write has still reached the device. The done signal is raised only when the
            // run was not cancelled.
            if ((worker.CancellationPending))
            {
                // Marking the run cancelled skips the done signal below.
                e.Cancel = true;
            }
            else
            {
                // Signals asyncOpsAreDone, a handle shared with the base class, that the run
                // completed without cancellation.
                asyncOpsAreDone.Set();
            }

        }

        protected override void SetResult(object result)
        {
            // Expects the wrapper produced by the load branch of the worker.
            SetEntryOutputConfigWrapper((EntryOutputConfigWrapper)result);
        }
        protected override void Dispose( bool disposing )
        {
            // Releases the designer container only on explicit disposal, not from a finalizer
            // path.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // The base class is always disposed, whether or not the container existed.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Gets called at first instanciation of class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new CSGUIControls.CSTableLayoutPanel();
            this.entryNestedControl1 = new EntryNestedControl();
            this.entryNestedControl3 = new EntryNestedControl();
            this.entryNestedControl2 = new EntryNestedControl();
            this.outputNestedControl1 = new OutputNestedControl1();
            this.outputNestedControl2 = new OutputNestedControl2();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Info;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ControlModified = false;
            this.tableLayoutPanel1.Controls.Add(this.entryNestedControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.entryNestedControl3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.entryNestedControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.outputNestedControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.outputNestedControl2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1025, 558);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // entryNestedControl1
            // 
            this.entryNestedControl1.BackColor = System.Drawing.SystemColors.Info;
            this.entryNestedControl1.ControlModified = false;
            this.entryNestedControl1.CustomText = "Eingang 1";
            this.entryNestedControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entryNestedControl1.FirstReadDone = false;
            this.entryNestedControl1.Location = new System.Drawing.Point(3, 3);
            this.entryNestedControl1.Margin = new System.Windows.Forms.Padding(0);
            this.entryNestedControl1.MinimumSize = new System.Drawing.Size(340, 312);
            this.entryNestedControl1.Name = "entryNestedControl1";
            this.entryNestedControl1.Padding = new System.Windows.Forms.Padding(3);
            this.entryNestedControl1.Size = new System.Drawing.Size(340, 312);
            this.entryNestedControl1.TabIndex = 0;
           
            // 
            // entryNestedControl3
            // 
            this.entryNestedControl3.BackColor = System.Drawing.SystemColors.Info;
            this.entryNestedControl3.ControlModified = false;
            this.entryNestedControl3.CustomText = "Eingang 3";
            this.entryNestedControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entryNestedControl3.FirstReadDone = false;
            this.entryNestedControl3.Location = new System.Drawing.Point(681, 3);
            this.entryNestedControl3.Margin = new System.Windows.Forms.Padding(0);
            this.entryNestedControl3.MinimumSize = new System.Drawing.Size(340, 312);
            this.entryNestedControl3.Name = "entryNestedControl3";
            this.entryNestedControl3.Padding = new System.Windows.Forms.Padding(3);
            this.entryNestedControl3.Size = new System.Drawing.Size(341, 312);
            this.entryNestedControl3.TabIndex = 2;
            // 
            // entryNestedControl2
            // 
            this.entryNestedControl2.BackColor = System.Drawing.SystemColors.Info;
            this.entryNestedControl2.ControlModified = false;
            this.entryNestedControl2.CustomText = "Eingang 2";
            this.entryNestedControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entryNestedControl2.FirstReadDone = false;
            this.entryNestedControl2.Location = new System.Drawing.Point(342, 3);
            this.entryNestedControl2.Margin = new System.Windows.Forms.Padding(0);
            this.entryNestedControl2.MinimumSize = new System.Drawing.Size(340, 312);
            this.entryNestedControl2.Name = "entryNestedControl2";
            this.entryNestedControl2.Padding = new System.Windows.Forms.Padding(3);
            this.entryNestedControl2.Size = new System.Drawing.Size(340, 312);
            this.entryNestedControl2.TabIndex = 1;
            // 
            // outputNestedControl1
            // 
            this.outputNestedControl1.BackColor = System.Drawing.SystemColors.Info;
            this.outputNestedControl1.ControlModified = false;
            this.outputNestedControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputNestedControl1.FirstReadDone = false;
            this.outputNestedControl1.Location = new System.Drawing.Point(3, 315);
            this.outputNestedControl1.Margin = new System.Windows.Forms.Padding(0);
            this.outputNestedControl1.MinimumSize = new System.Drawing.Size(340, 234);
            this.outputNestedControl1.Name = "outputNestedControl1";
            this.outputNestedControl1.Padding = new System.Windows.Forms.Padding(3);
            this.outputNestedControl1.Size = new System.Drawing.Size(340, 240);
            this.outputNestedControl1.TabIndex = 3;
            // 
            // outputNestedControl2
            // 
            this.outputNestedControl2.AutoSize = true;
            this.outputNestedControl2.BackColor = System.Drawing.SystemColors.Info;
            this.outputNestedControl2.ControlModified = false;
            this.outputNestedControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputNestedControl2.FirstReadDone = false;
            this.outputNestedControl2.Location = new System.Drawing.Point(342, 315);
            this.outputNestedControl2.Margin = new System.Windows.Forms.Padding(0);
            this.outputNestedControl2.MinimumSize = new System.Drawing.Size(340, 234);
            this.outputNestedControl2.Name = "outputNestedControl2";
            this.outputNestedControl2.Padding = new System.Windows.Forms.Padding(3);
            this.outputNestedControl2.Size = new System.Drawing.Size(340, 240);
            this.outputNestedControl2.TabIndex = 4;
            // 
            // EntryConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EntryConfigurationControl";
            this.Size = new System.Drawing.Size(1025, 558);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #region private variables ****************************************

        /// <summary>
        /// Holds the entry controls in row 0, columns 0 to 2, and the outputs in row 1, columns 0
        /// and 1. The first row takes the remaining height and the second row is fixed at 240
        /// pixels.
        /// </summary>
        private CSGUIControls.CSTableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Shows entry channel 0, and its DTO is added first in GetEntryOutputConfigWrapper.
        /// </summary>
        private EntryNestedControl entryNestedControl1;
        private EntryNestedControl entryNestedControl2;
        private EntryNestedControl entryNestedControl3;
        /// <summary>
        /// Shows output channel 0 and sits in the lower-left cell.
        /// </summary>
        private OutputNestedControl1 outputNestedControl1;
        private OutputNestedControl2 outputNestedControl2;

        /// <summary>
        /// The designer container disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
