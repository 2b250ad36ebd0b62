namespace ProtocolUserInterface
{
    partial class UCProtocolDlg
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtrlProtocol = new CSGUIControls.CSTabControl(this.components);
            this.tabPageProtocolSettings = new CSGUIControls.CSTabPage(this.components);
            this.ucProtocolSettings = new ProtocolUserInterface.UCProtocolSettings();
            this.tabPageProtocolLoggerListView = new CSGUIControls.CSTabPage(this.components);
            this.ucProtocolLoggerListView = new ProtocolUserInterface.UCProtocolLoggerListView();
            this.tabPageLoggerGraph = new CSGUIControls.CSTabPage(this.components);
            this.ucProtocolLoggerGraphView = new ProtocolUserInterface.UCProtocolLoggerGraphView();
            this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveConfigurationDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabCtrlProtocol.SuspendLayout();
            this.tabPageProtocolSettings.SuspendLayout();
            this.tabPageProtocolLoggerListView.SuspendLayout();
            this.tabPageLoggerGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlProtocol
            // 
            this.tabCtrlProtocol.ControlModified = false;
            this.tabCtrlProtocol.Controls.Add(this.tabPageProtocolSettings);
            this.tabCtrlProtocol.Controls.Add(this.tabPageProtocolLoggerListView);
            this.tabCtrlProtocol.Controls.Add(this.tabPageLoggerGraph);
            this.tabCtrlProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlProtocol.Location = new System.Drawing.Point(10, 10);
            this.tabCtrlProtocol.Name = "tabCtrlProtocol";
            this.tabCtrlProtocol.SelectedIndex = 0;
            this.tabCtrlProtocol.Size = new System.Drawing.Size(714, 398);
            this.tabCtrlProtocol.TabIndex = 0;
            // 
            // tabPageProtocolSettings
            // 
            this.tabPageProtocolSettings.ControlModified = false;
            this.tabPageProtocolSettings.Controls.Add(this.ucProtocolSettings);
            this.tabPageProtocolSettings.CustomText = "Einstellungen";
            this.tabPageProtocolSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageProtocolSettings.Name = "tabPageProtocolSettings";
            this.tabPageProtocolSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProtocolSettings.Size = new System.Drawing.Size(706, 372);
            this.tabPageProtocolSettings.TabIndex = 0;
            this.tabPageProtocolSettings.Text = "Einstellungen";
            this.tabPageProtocolSettings.UseVisualStyleBackColor = true;
            // 
            // ucProtocolSettings
            // 
            this.ucProtocolSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProtocolSettings.Interval = 10;
            this.ucProtocolSettings.IntervalTimeBase = ProtocolCommon.IntervalTimeBase.s;
            this.ucProtocolSettings.Location = new System.Drawing.Point(3, 3);
            this.ucProtocolSettings.Name = "ucProtocolSettings";
            this.ucProtocolSettings.Padding = new System.Windows.Forms.Padding(10);
            this.ucProtocolSettings.Size = new System.Drawing.Size(700, 366);
            this.ucProtocolSettings.TabIndex = 0;
            // 
            // tabPageProtocolLoggerListView
            // 
            this.tabPageProtocolLoggerListView.ControlModified = false;
            this.tabPageProtocolLoggerListView.Controls.Add(this.ucProtocolLoggerListView);
            this.tabPageProtocolLoggerListView.CustomText = "Aufzeichnung";
            this.tabPageProtocolLoggerListView.Location = new System.Drawing.Point(4, 22);
            this.tabPageProtocolLoggerListView.Name = "tabPageProtocolLoggerListView";
            this.tabPageProtocolLoggerListView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProtocolLoggerListView.Size = new System.Drawing.Size(706, 372);
            this.tabPageProtocolLoggerListView.TabIndex = 1;
            this.tabPageProtocolLoggerListView.Text = "Aufzeichnung";
            this.tabPageProtocolLoggerListView.UseVisualStyleBackColor = true;
            // 
            // ucProtocolLoggerListView
            // 
            this.ucProtocolLoggerListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProtocolLoggerListView.Location = new System.Drawing.Point(3, 3);
            this.ucProtocolLoggerListView.Name = "ucProtocolLoggerListView";
            this.ucProtocolLoggerListView.Padding = new System.Windows.Forms.Padding(10);
            this.ucProtocolLoggerListView.Size = new System.Drawing.Size(700, 366);
            this.ucProtocolLoggerListView.TabIndex = 0;
            // 
            // tabPageLoggerGraph
            // 
            this.tabPageLoggerGraph.ControlModified = false;
            this.tabPageLoggerGraph.Controls.Add(this.ucProtocolLoggerGraphView);
            this.tabPageLoggerGraph.CustomText = "Graph";
            this.tabPageLoggerGraph.Location = new System.Drawing.Point(4, 22);
            this.tabPageLoggerGraph.Name = "tabPageLoggerGraph";
            this.tabPageLoggerGraph.Size = new System.Drawing.Size(706, 372);
            this.tabPageLoggerGraph.TabIndex = 2;
            this.tabPageLoggerGraph.Text = "Graph";
            this.tabPageLoggerGraph.UseVisualStyleBackColor = true;
            // 
            // ucProtocolLoggerGraphView
            // 
            this.ucProtocolLoggerGraphView.DataSeriesMode = ProtocolUserInterface.UCProtocolLoggerGraphView.DataSeriesModeEnum.Running;
            this.ucProtocolLoggerGraphView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProtocolLoggerGraphView.Location = new System.Drawing.Point(0, 0);
            this.ucProtocolLoggerGraphView.Name = "ucProtocolLoggerGraphView";
            this.ucProtocolLoggerGraphView.Padding = new System.Windows.Forms.Padding(10);
            this.ucProtocolLoggerGraphView.Size = new System.Drawing.Size(706, 372);
            this.ucProtocolLoggerGraphView.TabIndex = 0;
            // 
            // exportFileDialog
            // 
            this.exportFileDialog.DefaultExt = "txt";
            this.exportFileDialog.DereferenceLinks = false;
            this.exportFileDialog.Filter = "txt files (*.txt)|*.txt";
            // 
            // saveConfigurationDialog
            // 
            this.saveConfigurationDialog.DefaultExt = "cslog";
            this.saveConfigurationDialog.DereferenceLinks = false;
            this.saveConfigurationDialog.Filter = "cslog files (*.cslog)|*.cslog";
            // 
            // UCProtocolDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tabCtrlProtocol);
            this.DoubleBuffered = true;
            this.Name = "UCProtocolDlg";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(734, 418);
            this.tabCtrlProtocol.ResumeLayout(false);
            this.tabPageProtocolSettings.ResumeLayout(false);
            this.tabPageProtocolLoggerListView.ResumeLayout(false);
            this.tabPageLoggerGraph.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CSGUIControls.CSTabControl tabCtrlProtocol;
        private CSGUIControls.CSTabPage tabPageProtocolSettings;
        private CSGUIControls.CSTabPage tabPageProtocolLoggerListView;
        private UCProtocolSettings ucProtocolSettings;
        private UCProtocolLoggerListView ucProtocolLoggerListView;
        private CSGUIControls.CSTabPage tabPageLoggerGraph;
        private UCProtocolLoggerGraphView ucProtocolLoggerGraphView;
        private System.Windows.Forms.SaveFileDialog exportFileDialog;
        private System.Windows.Forms.SaveFileDialog saveConfigurationDialog;
    }
}
