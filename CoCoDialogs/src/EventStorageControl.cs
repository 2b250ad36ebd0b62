/*
 * A Windows Forms control that shows an event storage as a table and lets the user clear it.
 * Loading and saving run on a background worker that asks the service factory's instance to read
 * the storage when started without an argument, and to write the given EventStorageDTO otherwise.
 * A read result comes back through SetResult into setEventStorageDTO, which replaces the held DTO
 * and rebuilds every list row. The delete button swaps in an empty DTO and marks the control
 * modified, and WriteConfig hands whatever DTO is held at that moment to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CoCoDTOObjects;
using CoCoDTOService;
using CoCoDTOServiceImpl;
using log4net;

namespace CoCoDialogs {
  public class EventStorageControl : CSBaseUserControl {
    private static ILog logger = LogManager.GetLogger(typeof(EventStorageControl));

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel rootTableLayoutPanel;
    private System.Windows.Forms.FlowLayoutPanel buttonRow;
    private System.Windows.Forms.ListView eventListView;
    private CSGUIControls.CSColumnHeader colTimestamp;
    private CSGUIControls.CSColumnHeader colName;
    private CSGUIControls.CSColumnHeader colDevice;
    private CSGUIControls.CSColumnHeader colBusId;
    private CSGUIControls.CSColumnHeader colType;
    private CSGUIControls.CSColumnHeader colNumber;
    private CSGUIControls.CSColumnHeader colDeviceName;
    private CSGUIControls.CSButton csButtonDelete;

    /// <summary>
    /// Starts as an empty EventStorageDTO, so getEventStorageDTO returns an object even before any
    /// load.
    /// </summary>
    private EventStorageDTO eventStorageDTO = new EventStorageDTO();
    
    public EventStorageControl() {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.rootTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.buttonRow = new System.Windows.Forms.FlowLayoutPanel();
      this.csButtonDelete = new CSGUIControls.CSButton(this.components);
      this.eventListView = new System.Windows.Forms.ListView();
      this.colTimestamp = new CSGUIControls.CSColumnHeader();
      this.colType = new CSGUIControls.CSColumnHeader();
      this.colNumber = new CSGUIControls.CSColumnHeader();
      this.colName = new CSGUIControls.CSColumnHeader();
      this.colDevice = new CSGUIControls.CSColumnHeader();
      this.colDeviceName = new CSGUIControls.CSColumnHeader();
      this.colBusId = new CSGUIControls.CSColumnHeader();
      this.rootTableLayoutPanel.SuspendLayout();
      this.buttonRow.SuspendLayout();
      this.SuspendLayout();
      // 
      // rootTableLayoutPanel
      // 
      this.rootTableLayoutPanel.BackColor = System.Drawing.SystemColors.Info;
      this.rootTableLayoutPanel.ColumnCount = 1;
      this.rootTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.rootTableLayoutPanel.Controls.Add(this.buttonRow, 0, 1);
      this.rootTableLayoutPanel.Controls.Add(this.eventListView, 0, 0);
      this.rootTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rootTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.rootTableLayoutPanel.Name = "rootTableLayoutPanel";
      this.rootTableLayoutPanel.RowCount = 3;
      this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
      this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
      this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this.rootTableLayoutPanel.Size = new System.Drawing.Size(643, 477);
      this.rootTableLayoutPanel.TabIndex = 0;
      // 
      // buttonRow
      // 
      this.buttonRow.Controls.Add(this.csButtonDelete);
      this.buttonRow.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonRow.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.buttonRow.Location = new System.Drawing.Point(3, 270);
      this.buttonRow.Name = "buttonRow";
      this.buttonRow.Size = new System.Drawing.Size(637, 25);
      this.buttonRow.TabIndex = 0;
      // 
      // csButtonDelete
      // 
      this.csButtonDelete.CustomText = "Löschen";
      this.csButtonDelete.Location = new System.Drawing.Point(559, 3);
      this.csButtonDelete.Name = "csButtonDelete";
      this.csButtonDelete.Size = new System.Drawing.Size(75, 23);
      this.csButtonDelete.TabIndex = 0;
      this.csButtonDelete.Text = "Löschen";
      this.csButtonDelete.UseVisualStyleBackColor = true;
      this.csButtonDelete.Click += new System.EventHandler(this.csButtonDelete_Click);
      // 
      // eventListView
      // 
      this.eventListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTimestamp,
            this.colType,
            this.colNumber,
            this.colName,
            this.colDevice,
            this.colDeviceName,
            this.colBusId});
      this.eventListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.eventListView.GridLines = true;
      this.eventListView.Location = new System.Drawing.Point(3, 3);
      this.eventListView.Name = "eventListView";
      this.eventListView.Size = new System.Drawing.Size(637, 261);
      this.eventListView.TabIndex = 1;
      this.eventListView.UseCompatibleStateImageBehavior = false;
      this.eventListView.View = System.Windows.Forms.View.Details;
      // 
      // colTimestamp
      // 
      this.colTimestamp.CustomText = "Uhrzeit / Datum";
      this.colTimestamp.Text = "Uhrzeit / Datum";
      this.colTimestamp.Width = 116;
      // 
      // colType
      // 
      this.colType.CustomText = "Typ";
      this.colType.Text = "Typ";
      // 
      // colNumber
      // 
      this.colNumber.CustomText = "Nr";
      this.colNumber.Text = "Nr";
      // 
      // colName
      // 
      this.colName.CustomText = "Fehlertext";
      this.colName.Text = "Fehlertext";
      this.colName.Width = 161;
      // 
      // colDevice
      // 
      this.colDevice.CustomText = "Gerät";
      this.colDevice.Text = "Gerät";
      this.colDevice.Width = 61;
      // 
      // colDeviceName
      // 
      this.colDeviceName.CustomText = "Name";
      this.colDeviceName.Text = "Name";
      this.colDeviceName.Width = 98;
      // 
      // colBusId
      // 
      this.colBusId.CustomText = "Buskennung";
      this.colBusId.Text = "Buskennung";
      this.colBusId.Width = 76;
      // 
      // EventStorageControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.rootTableLayoutPanel);
      this.Name = "EventStorageControl";
      this.Size = new System.Drawing.Size(643, 477);
      this.rootTableLayoutPanel.ResumeLayout(false);
      this.buttonRow.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Passes the DTO held right now, so after a delete this is the empty replacement, not the
    /// loaded storage.
    /// </summary>
    public override void WriteConfig() {
      WriteConfig(eventStorageDTO);
    }

    /// <summary>
    /// Each entry becomes one row whose seven cells follow the column order set in
    /// InitializeComponent: timestamp, type, number, error text, software, device name, bus id.
    /// Rows are collected first and added in one AddRange call.
    /// </summary>
    public void setEventStorageDTO(EventStorageDTO dto) {
      eventStorageDTO = dto;
      eventListView.Items.Clear();

      List<ListViewItem> items = new List<ListViewItem>();

      foreach ( EventStorageEntryDTO eDTO in dto.EventList ) {
        ListViewItem lvItem = new ListViewItem(eDTO.Timestamp.ToString(), 0);
        // Tags keep the raw values beside their display text, so code reading the rows need not
        // parse strings back.
        lvItem.Tag = eDTO.Timestamp;
        lvItem.Checked = true;

        // add a subitem for the ListViewItem
        ListViewItem.ListViewSubItem subitem =
          new ListViewItem.ListViewSubItem();
        // set up the text to be shown
        subitem.Text = eDTO.Type.ToString();
        subitem.Tag = eDTO.Type;
        // add the subitem to it
        lvItem.SubItems.Add(subitem);

        // add a subitem for the ListViewItem
        subitem = new ListViewItem.ListViewSubItem();
        // set up the text to be shown
        subitem.Text = eDTO.ErrorNr.ToString();
        subitem.Tag = eDTO.ErrorNr;
        // add the subitem to it
        lvItem.SubItems.Add(subitem);

        // add a subitem for the ListViewItem
        subitem = new ListViewItem.ListViewSubItem();
        // set up the text to be shown
        subitem.Text = eDTO.ErrorText;
        // add the subitem to it
        lvItem.SubItems.Add(subitem);

        // add a subitem for the ListViewItem
        string softwareVersion =
          String.Format("{0}-{1}",
            eDTO.SoftwareNumber, eDTO.SoftwareVersion);
        // The "Gerät" column shows software number and version joined by a dash, so number 12 and
        // version 3 display as "12-3"; this cell gets no Tag.
        subitem = new ListViewItem.ListViewSubItem();
        // set up the text to be shown
        subitem.Text = softwareVersion;
        // add the subitem to it
        lvItem.SubItems.Add(subitem);

        // add a subitem for the ListViewItem
        subitem = new ListViewItem.ListViewSubItem();
        // set up the text to be shown
        subitem.Text = eDTO.DeviceName;
        // add the subitem to it
        lvItem.SubItems.Add(subitem);

        // add a subitem for the ListViewItem
        subitem = new ListViewItem.ListViewSubItem();
        // set up the text to be shown
        subitem.Text = eDTO.BusId.ToString();
        subitem.Tag = eDTO.BusId;
        // add the subitem to it
        lvItem.SubItems.Add(subitem);

        items.Add(lvItem);
      }

      // A failure while adding rows is only logged, leaving the list empty while eventStorageDTO
      // already holds the new DTO.
      try {
        eventListView.Items.AddRange(items.ToArray());
      } catch ( Exception e ) {
        logger.Error("", e);
      }
    }

    public EventStorageDTO getEventStorageDTO() {
      return eventStorageDTO;
    }


    #region BackgroundWorker

    protected override void InitializeBackgroundWorker() {
      InitializeBackgroundWorker(
        new DoWorkEventHandler(backgroundWorker_DoWork));
    }

    // Run the async. operation as separate thread method.
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
      // Get the BackgroundWorker that this method is assigned to.
      BackgroundWorker worker = sender as BackgroundWorker;

      // Get the method's input parameters from the
      // RunWorkerAsync() or SetParameters() call.
      object input = e.Argument;

      // do method execution
      CoCoDTOService.CoCoDTOService coCoDTOService =
        CoCoDTOServiceFactory.getInstance();
      // A null argument means read from the service; any other argument is cast to EventStorageDTO
      // and written.
      if ( input == null ) {
        EventStorageDTO resultEventStorageDTO;
        ServiceStatus status = coCoDTOService.getEventStorageDTO(out resultEventStorageDTO);
        // Service errors are rethrown as exceptions with the service's message, which
        // BackgroundWorker delivers to its completion handler as the error.
        if ( status.Error ) {
          throw new Exception(status.ErrorMsg);
        }
        // Set the method's return value to the result.
        e.Result = resultEventStorageDTO;
      } else {
        ServiceStatus status =
          coCoDTOService.setEventStorageDTO((EventStorageDTO) input);
        if ( status.Error ) {
          throw new Exception(status.ErrorMsg);
        }
        // Set the method's return value to the result.
        e.Result = null;
      }

      // If user requested a cancel set Cancel = true and return
      if ( worker.CancellationPending ) {
        // Cancellation is checked only after the service call has finished, so a cancelled read or
        // write has still run, and this path returns without signalling asyncOpsAreDone.
        e.Cancel = true;
        return;
      }

      // Pass method's end to the backgroundWorker_RunWorkerCompleted()
      // and set flags & states there for the GUI
      asyncOpsAreDone.Set();
    }

    /// <summary>
    /// Expects the EventStorageDTO produced by the read branch of backgroundWorker_DoWork.
    /// </summary>
    protected override void SetResult(object result) {
      setEventStorageDTO((EventStorageDTO) result);
    }

    #endregion BackgroundWorker

    /// <summary>
    /// Clears only the local view and DTO, with no service call; ControlModified flags the change
    /// so it can be written later.
    /// </summary>
    private void csButtonDelete_Click(object sender, EventArgs e) {
      eventListView.Items.Clear();
      ControlModified = true;
      eventStorageDTO = new EventStorageDTO();
    }
  }
}
