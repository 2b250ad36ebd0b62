namespace ProtocolUserInterface
{
    partial class UCProtocolLoggerListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCProtocolLoggerListView));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolAutoScroll = new System.Windows.Forms.ToolStripButton();
            this.toolLoeschen = new System.Windows.Forms.ToolStripButton();
            this.loggerView = new CSGUIControls.CSListView();
            this.colTimestamp = new System.Windows.Forms.ColumnHeader();
            this.colParameterName = new System.Windows.Forms.ColumnHeader();
            this.colDevice = new System.Windows.Forms.ColumnHeader();
            this.colModuleBusId = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colUnit = new System.Windows.Forms.ColumnHeader();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAutoScroll,
            this.toolLoeschen});
            this.toolStrip.Location = new System.Drawing.Point(10, 10);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 1, 5);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(490, 28);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip2";
            // 
            // toolAutoScroll
            // 
            this.toolAutoScroll.CheckOnClick = true;
            this.toolAutoScroll.Image = ((System.Drawing.Image)(resources.GetObject("toolAutoScroll.Image")));
            this.toolAutoScroll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAutoScroll.Name = "toolAutoScroll";
            this.toolAutoScroll.Size = new System.Drawing.Size(79, 20);
            this.toolAutoScroll.Text = "Auto-Scroll";
            this.toolAutoScroll.ToolTipText = "Scrollt die Liste bei laufender Aufzeichnung an das Ende";
            // 
            // toolLoeschen
            // 
            this.toolLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("toolLoeschen.Image")));
            this.toolLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLoeschen.Name = "toolLoeschen";
            this.toolLoeschen.Size = new System.Drawing.Size(66, 20);
            this.toolLoeschen.Text = "Löschen";
            this.toolLoeschen.ToolTipText = "Löscht alle aufgezeichnete Werte";
            // 
            // loggerView
            // 
            this.loggerView.AllowColumnReorder = true;
            this.loggerView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTimestamp,
            this.colParameterName,
            this.colDevice,
            this.colModuleBusId,
            this.colValue,
            this.colUnit});
            this.loggerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loggerView.FullRowSelect = true;
            this.loggerView.GridLines = true;
            this.loggerView.Location = new System.Drawing.Point(10, 38);
            this.loggerView.MultiSelect = false;
            this.loggerView.Name = "loggerView";
            this.loggerView.Size = new System.Drawing.Size(490, 206);
            this.loggerView.TabIndex = 2;
            this.loggerView.UseCompatibleStateImageBehavior = false;
            this.loggerView.View = System.Windows.Forms.View.Details;
            this.loggerView.VirtualMode = true;
            this.loggerView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.loggerView_RetrieveVirtualItem);
            this.loggerView.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.loggerView_CacheVirtualItems);
            // 
            // colTimestamp
            // 
            this.colTimestamp.Text = "Zeitstempel";
            this.colTimestamp.Width = 150;
            // 
            // colParameterName
            // 
            this.colParameterName.Text = "Parameter";
            this.colParameterName.Width = 294;
            // 
            // colDevice
            // 
            this.colDevice.Text = "Gerät";
            this.colDevice.Width = 150;
            // 
            // colModuleBusId
            // 
            this.colModuleBusId.Text = "Bus-Id";
            // 
            // colValue
            // 
            this.colValue.Text = "Wert";
            this.colValue.Width = 62;
            // 
            // colUnit
            // 
            this.colUnit.Text = "Einheit";
            // 
            // UCProtocolLoggerListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.loggerView);
            this.Controls.Add(this.toolStrip);
            this.Name = "UCProtocolLoggerListView";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(510, 254);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private CSGUIControls.CSListView loggerView;
        private System.Windows.Forms.ColumnHeader colTimestamp;
        private System.Windows.Forms.ColumnHeader colParameterName;
        private System.Windows.Forms.ColumnHeader colDevice;
        private System.Windows.Forms.ColumnHeader colModuleBusId;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ColumnHeader colUnit;
        private System.Windows.Forms.ToolStripButton toolAutoScroll;
        internal System.Windows.Forms.ToolStripButton toolLoeschen;
    }
}
