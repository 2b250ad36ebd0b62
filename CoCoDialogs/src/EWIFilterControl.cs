/*
 * Edits a list of error, warning and info ID filters in a grid held at exactly MAX_ENTRIES rows,
 * plus a choice of whether all errors go out with or without SMS. The background worker reads the
 * list from the service when its argument is null, and SetResult hands that list to setEWIListDTO,
 * which truncates or pads it into the grid; a non-null argument is instead sent to the service as
 * a write. Rows are cloned both into and out of the grid, so the grid never shares row objects
 * with the DTOs passed in or returned. The radio choice also switches the header text of the first
 * grid column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using CSGUIControls;
using System.Text.RegularExpressions;
using CSDictionary;
using CommonDialogs;
using ProtocolUserInterface;

namespace CoCoDialogs
{
    public class EWIFilterControl : CSBaseUserControl
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(EWIFilterControl));

        /// <summary>
        /// Fixed row count: setEWIListDTO drops items beyond it and pads shorter lists with empty
        /// rows.
        /// </summary>
        private const int MAX_ENTRIES = 10;

        private readonly Wordbook book;

        #region Column Names

        /// <summary>
        /// Bedeutet: Nachricht bei Error UND ohne SMS-Benachrichtigung
        /// </summary>
        private readonly string COLUMN_TXT_MSG_ON_ERROR;
        /// <summary>
        /// Bedeutet: Nachricht NICHT bei Error ODER mit SMS-Benachrichtigung
        /// </summary>
        private readonly string COLUMN_TXT_MSG_NOT_ON_ERROR;

        #endregion

        public EWIFilterControl()
        {
            // The translated header texts are fetched before InitializeComponent; the columns they
            // go on only exist once it has run.
            this.book = Wordbook.getInstance();

            this.COLUMN_TXT_MSG_ON_ERROR = book.GetDictionaryText("Nachricht bei Error");
            this.COLUMN_TXT_MSG_NOT_ON_ERROR = book.GetDictionaryText("Nachricht nicht bei Error");

            InitializeComponent();

            // Matches the designer default, where the with-SMS button starts checked, so this is
            // the same text SetErrorColumnText would pick.
            ErrorFilterColumn.CustomText = COLUMN_TXT_MSG_NOT_ON_ERROR;
            WarningFilterColumn.CustomText = book.GetDictionaryText("Nachricht bei Warning");
            InfoFilterColumn.CustomText = book.GetDictionaryText("Nachricht bei Info");

            // Must be a BindingList so the EwiDataList cast succeeds and the grid sees added and
            // removed rows.
            this.ewiDataGridView.DataSource = new BindingList<CoCoDTOObjects.EwiDTO>();
            // Fills the grid with MAX_ENTRIES empty rows before any data arrives from the service
            // or a file.
            Clear();

            this.ewiDataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(ewiDataGridView_CellValidating);
        }

        private void EWIFilterControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When a cell is being edited, its text is cleaned and must then parse as an int, or the
        /// edit is cancelled and focus stays in the cell. For example, "12a" becomes "12" and is
        /// accepted, while an empty cell fails the parse and cannot be left. Any validation that
        /// passes marks the control as modified, including validation of cells that were not
        /// edited.
        /// </summary>
        private void ewiDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewCell cell = ewiDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.IsInEditMode)
            {
                 Control editingControl = ewiDataGridView.EditingControl;
                 editingControl.Text = CleanInputNumber(editingControl.Text);
                 try { int.Parse(editingControl.Text); }
                 catch(Exception) { e.Cancel = true; }
            }
            if (!e.Cancel)
            {
                ControlModified = true;
            }
        }

        private string CleanInputAlphabet(string input)
        {
            return Regex.Replace(input, @"[0-9\b-]", "");
        }

        private string CleanInputNumber(string input)
        {
            // Inside the brackets, \b is a backspace and "\b-." is a range from backspace to '.',
            // so space, '+', ',', '-' and '.' are stripped along with letters; "1 2.5" becomes
            // "125".
            return Regex.Replace(input, @"[a-zA-Z\b-.]", "");
        }

        [Browsable(false)]
        private IList<CoCoDTOObjects.EwiDTO> EwiDataList
        {
            get
            {
                // Null if the grid's data source is ever replaced by something other than a list
                // of EwiDTO.
                return ewiDataGridView.DataSource as IList<CoCoDTOObjects.EwiDTO>;
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void csTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }



        public override void WriteConfig()
        {
            base.WriteConfig(getEWIListDTO());
        }

        /// <summary>
        /// dto and dto.EwiDTOs must not be null. Given 12 items, only the first 10 are cloned in.
        /// Given 3 items, 3 clones plus 7 new empty rows are added.
        /// </summary>
        public void setEWIListDTO(CoCoDTOObjects.EWIListDTO dto)
        {
            radioButtonAllErrorWithSMS.Checked = dto.AllErrorWithSMS;
            // Both buttons are set explicitly, so the result does not depend on the radio group's
            // own toggling.
            radioButtonAllErrorWithoutSMS.Checked = !dto.AllErrorWithSMS;
            SetErrorColumnText();

            EwiDataList.Clear();
            int i = 0;
            foreach (var item in dto.EwiDTOs)
            {
                var newItem = item.Clone() as CoCoDTOObjects.EwiDTO;
                EwiDataList.Add(newItem);
                i++;
                if (i >= MAX_ENTRIES) { break; }
            }
            for (; i < MAX_ENTRIES; i++)
            {
                EwiDataList.Add(new CoCoDTOObjects.EwiDTO());
            }
        }

        /// <summary>
        /// Returns all grid rows, including empty padding rows, as fresh clones.
        /// </summary>
        public CoCoDTOObjects.EWIListDTO getEWIListDTO()
        {
            CoCoDTOObjects.EWIListDTO dto = new CoCoDTOObjects.EWIListDTO();

            List<CoCoDTOObjects.EwiDTO> ewis = new List<CoCoDTOObjects.EwiDTO>();
            foreach (var item in EwiDataList)
            {
                ewis.Add(item.Clone() as CoCoDTOObjects.EwiDTO);
            }
            dto.EwiDTOs = ewis;
            dto.AllErrorWithSMS = radioButtonAllErrorWithSMS.Checked;
            return dto;
        }

        protected override void InitializeBackgroundWorker()
        {
            InitializeBackgroundWorker(new DoWorkEventHandler(backgroundWorker_DoWork));
        }

        /// <summary>
        /// Runs on the worker thread. A service error status is rethrown as an exception, which
        /// BackgroundWorker reports through its completion event.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgw = sender as BackgroundWorker;
            object data = e.Argument;

            CoCoDTOService.CoCoDTOService proxy = CoCoDTOServiceImpl.CoCoDTOServiceFactory.getInstance();

            if (data == null)
            {
                CoCoDTOObjects.EWIListDTO ewiData = null;
                CoCoDTOService.ServiceStatus ret = proxy.getEWIListDTO(out ewiData);
                if (ret.Error) { throw new Exception(ret.ErrorMsg); }

                e.Result = ewiData;
            }
            else
            {
                CoCoDTOObjects.EWIListDTO ewiData = (CoCoDTOObjects.EWIListDTO)data;
                CoCoDTOService.ServiceStatus ret = proxy.setEWIListDTO(ewiData);
                if (ret.Error) { throw new Exception(ret.ErrorMsg); }

                e.Result = null;
            }

            // Cancellation is checked only after the service call, so a cancelled run has still
            // read or written.
            if (bgw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // Reached only when the call succeeded and no cancellation was requested.
            asyncOpsAreDone.Set();
        }

        protected override void SetResult(object result)
        {
            // Expects the EWIListDTO produced by the read path of backgroundWorker_DoWork.
            setEWIListDTO((CoCoDTOObjects.EWIListDTO)result);
        }

        private void Clear() {
            EwiDataList.Clear();
            for (int i = 0; i < MAX_ENTRIES; i++)
            {
                EwiDataList.Add(new CoCoDTOObjects.EwiDTO());
            }
        }

        private void csButtonDeleteAll_Click(object sender, EventArgs e)
        {
            Clear();
            ControlModified = true;
        }

        /// <summary>
        /// Only this button has a handler. Because both radio buttons share one panel, checking
        /// either one changes this button's state, so this handler runs on every switch.
        /// </summary>
        private void radioButtonAllErrorWithSMS_CheckedChanged(object sender, EventArgs e)
        {
            SetErrorColumnText();
        }

        private void SetErrorColumnText()
        {
            // Column 0 is ErrorFilterColumn. The cast guards against the column type being
            // changed.
            CSDataGridViewTextBoxColumn column = ewiDataGridView.Columns[0] as CSDataGridViewTextBoxColumn;
            if (column == null) { return; }
            // Without SMS, the column reads "message on error"; with SMS, it reads "message not on
            // error", as the field comments describe.
            if (radioButtonAllErrorWithoutSMS.Checked) { column.CustomText = COLUMN_TXT_MSG_ON_ERROR; }
            else { column.CustomText = COLUMN_TXT_MSG_NOT_ON_ERROR; }
        }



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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.csTableLayoutPanel1 = new CSGUIControls.CSTableLayoutPanel();
            this.ewiDataGridView = new System.Windows.Forms.DataGridView();
            this.ErrorFilterColumn = new CSGUIControls.CSDataGridViewTextBoxColumn(this.components);
            this.WarningFilterColumn = new CSGUIControls.CSDataGridViewTextBoxColumn(this.components);
            this.InfoFilterColumn = new CSGUIControls.CSDataGridViewTextBoxColumn(this.components);
            this.csRadioButtonGroupBox = new CSGUIControls.CSGroupBox(this.components);
            this.radioButtonAllErrorWithoutSMS = new CSGUIControls.CSRadioButton(this.components);
            this.radioButtonAllErrorWithSMS = new CSGUIControls.CSRadioButton(this.components);
            this.csButtonDeleteAll = new CSGUIControls.CSButton(this.components);
            this.csTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ewiDataGridView)).BeginInit();
            this.csRadioButtonGroupBox.InnerPanel.SuspendLayout();
            this.csRadioButtonGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // csTableLayoutPanel1
            // 
            this.csTableLayoutPanel1.ColumnCount = 1;
            this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.csTableLayoutPanel1.ControlModified = true;
            this.csTableLayoutPanel1.Controls.Add(this.ewiDataGridView, 0, 1);
            this.csTableLayoutPanel1.Controls.Add(this.csRadioButtonGroupBox, 0, 0);
            this.csTableLayoutPanel1.Controls.Add(this.csButtonDeleteAll, 0, 2);
            this.csTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.csTableLayoutPanel1.Name = "csTableLayoutPanel1";
            this.csTableLayoutPanel1.RowCount = 3;
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86.66666F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.33333F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.Size = new System.Drawing.Size(643, 477);
            this.csTableLayoutPanel1.TabIndex = 1;
            this.csTableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.csTableLayoutPanel1_Paint);
            // 
            // ewiDataGridView
            // 
            this.ewiDataGridView.AllowUserToAddRows = false;
            this.ewiDataGridView.AllowUserToDeleteRows = false;
            this.ewiDataGridView.AllowUserToResizeColumns = false;
            this.ewiDataGridView.AllowUserToResizeRows = false;
            this.ewiDataGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            this.ewiDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ewiDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ErrorFilterColumn,
            this.WarningFilterColumn,
            this.InfoFilterColumn});
            this.ewiDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ewiDataGridView.Location = new System.Drawing.Point(3, 103);
            this.ewiDataGridView.Name = "ewiDataGridView";
            this.ewiDataGridView.Size = new System.Drawing.Size(637, 320);
            this.ewiDataGridView.TabIndex = 0;
            this.ewiDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // ErrorFilterColumn
            // 
            this.ErrorFilterColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ErrorFilterColumn.CustomText = "";
            this.ErrorFilterColumn.DataPropertyName = "ErrorID";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ErrorFilterColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.ErrorFilterColumn.DividerWidth = 25;
            this.ErrorFilterColumn.HeaderText = "";
            this.ErrorFilterColumn.Name = "ErrorFilterColumn";
            this.ErrorFilterColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // WarningFilterColumn
            // 
            this.WarningFilterColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.WarningFilterColumn.CustomText = "";
            this.WarningFilterColumn.DataPropertyName = "WarningID";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.WarningFilterColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.WarningFilterColumn.DividerWidth = 25;
            this.WarningFilterColumn.HeaderText = "";
            this.WarningFilterColumn.Name = "WarningFilterColumn";
            this.WarningFilterColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // InfoFilterColumn
            // 
            this.InfoFilterColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.InfoFilterColumn.CustomText = "";
            this.InfoFilterColumn.DataPropertyName = "InfoID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InfoFilterColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.InfoFilterColumn.HeaderText = "";
            this.InfoFilterColumn.Name = "InfoFilterColumn";
            this.InfoFilterColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // csRadioButtonGroupBox
            // 
            this.csRadioButtonGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.csRadioButtonGroupBox.ControlModified = true;
            this.csRadioButtonGroupBox.CustomText = "";
            // 
            // csRadioButtonGroupBox.InnerPanel
            // 
            this.csRadioButtonGroupBox.InnerPanel.Controls.Add(this.radioButtonAllErrorWithoutSMS);
            this.csRadioButtonGroupBox.InnerPanel.Controls.Add(this.radioButtonAllErrorWithSMS);
            this.csRadioButtonGroupBox.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csRadioButtonGroupBox.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csRadioButtonGroupBox.InnerPanel.Name = "InnerPanel";
            this.csRadioButtonGroupBox.InnerPanel.Size = new System.Drawing.Size(637, 94);
            this.csRadioButtonGroupBox.InnerPanel.TabIndex = 0;
            this.csRadioButtonGroupBox.InnerPanel.TabStop = false;
            this.csRadioButtonGroupBox.Location = new System.Drawing.Point(3, 3);
            this.csRadioButtonGroupBox.Name = "csRadioButtonGroupBox";
            this.csRadioButtonGroupBox.Size = new System.Drawing.Size(637, 94);
            this.csRadioButtonGroupBox.TabIndex = 1;
            this.csRadioButtonGroupBox.Title = "";
            // 
            // radioButtonAllErrorWithoutSMS
            // 
            this.radioButtonAllErrorWithoutSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonAllErrorWithoutSMS.AutoSize = true;
            this.radioButtonAllErrorWithoutSMS.ControlModified = false;
            this.radioButtonAllErrorWithoutSMS.CustomText = "Alle Fehler ohne SMS";
            this.radioButtonAllErrorWithoutSMS.Location = new System.Drawing.Point(25, 60);
            this.radioButtonAllErrorWithoutSMS.Name = "radioButtonAllErrorWithoutSMS";
            this.radioButtonAllErrorWithoutSMS.Size = new System.Drawing.Size(127, 17);
            this.radioButtonAllErrorWithoutSMS.TabIndex = 1;
            this.radioButtonAllErrorWithoutSMS.Text = "Alle Fehler ohne SMS";
            this.radioButtonAllErrorWithoutSMS.UseVisualStyleBackColor = true;
            // 
            // radioButtonAllErrorWithSMS
            // 
            this.radioButtonAllErrorWithSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonAllErrorWithSMS.AutoSize = true;
            this.radioButtonAllErrorWithSMS.Checked = true;
            this.radioButtonAllErrorWithSMS.ControlModified = true;
            this.radioButtonAllErrorWithSMS.CustomText = "Alle Fehler mit SMS";
            this.radioButtonAllErrorWithSMS.Location = new System.Drawing.Point(25, 27);
            this.radioButtonAllErrorWithSMS.Name = "radioButtonAllErrorWithSMS";
            this.radioButtonAllErrorWithSMS.Size = new System.Drawing.Size(116, 17);
            this.radioButtonAllErrorWithSMS.TabIndex = 0;
            this.radioButtonAllErrorWithSMS.TabStop = true;
            this.radioButtonAllErrorWithSMS.Text = "Alle Fehler mit SMS";
            this.radioButtonAllErrorWithSMS.UseVisualStyleBackColor = true;
            this.radioButtonAllErrorWithSMS.CheckedChanged += new System.EventHandler(this.radioButtonAllErrorWithSMS_CheckedChanged);
            // 
            // csButtonDeleteAll
            // 
            this.csButtonDeleteAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.csButtonDeleteAll.CustomText = "Löschen";
            this.csButtonDeleteAll.Location = new System.Drawing.Point(565, 440);
            this.csButtonDeleteAll.Name = "csButtonDeleteAll";
            this.csButtonDeleteAll.Size = new System.Drawing.Size(75, 23);
            this.csButtonDeleteAll.TabIndex = 2;
            this.csButtonDeleteAll.Text = "Löschen";
            this.csButtonDeleteAll.UseVisualStyleBackColor = true;
            this.csButtonDeleteAll.Click += new System.EventHandler(this.csButtonDeleteAll_Click);
            // 
            // EWIFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csTableLayoutPanel1);
            this.Name = "EWIFilterControl";
            this.Size = new System.Drawing.Size(643, 477);
            this.Load += new System.EventHandler(this.EWIFilterControl_Load);
            this.csTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ewiDataGridView)).EndInit();
            this.csRadioButtonGroupBox.InnerPanel.ResumeLayout(false);
            this.csRadioButtonGroupBox.InnerPanel.PerformLayout();
            this.csRadioButtonGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView ewiDataGridView;
        private CSGUIControls.CSTableLayoutPanel csTableLayoutPanel1;
        private CSGUIControls.CSGroupBox csRadioButtonGroupBox;
        private CSGUIControls.CSRadioButton radioButtonAllErrorWithoutSMS;
        private CSGUIControls.CSRadioButton radioButtonAllErrorWithSMS;
        private CSGUIControls.CSDataGridViewTextBoxColumn ErrorFilterColumn;
        private CSGUIControls.CSDataGridViewTextBoxColumn WarningFilterColumn;
        private CSGUIControls.CSDataGridViewTextBoxColumn InfoFilterColumn;
        private CSGUIControls.CSButton csButtonDeleteAll;
    }
}
