namespace CommonDialogs
{
	partial class PhoneBookDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.csTableLayoutPanel1 = new CSGUIControls.CSTableLayoutPanel();
			this.dataGridViewPhoneBook = new System.Windows.Forms.DataGridView();
			this.csFlowLayoutPanel1 = new CSGUIControls.CSFlowLayoutPanel(this.components);
			this.csButtonCancel = new CSGUIControls.CSButton(this.components);
			this.csButtonOk = new CSGUIControls.CSButton(this.components);
			this.labelGap = new System.Windows.Forms.Label();
			this.labelSource = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Adresse = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Postleitzahl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Stadt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Telefonnummer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Codenummer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EmailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Beschreibung = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.csTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhoneBook)).BeginInit();
			this.csFlowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// csTableLayoutPanel1
			// 
			this.csTableLayoutPanel1.ColumnCount = 1;
			this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.csTableLayoutPanel1.ControlModified = false;
			this.csTableLayoutPanel1.Controls.Add(this.dataGridViewPhoneBook, 0, 0);
			this.csTableLayoutPanel1.Controls.Add(this.csFlowLayoutPanel1, 0, 1);
			this.csTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.csTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.csTableLayoutPanel1.Name = "csTableLayoutPanel1";
			this.csTableLayoutPanel1.RowCount = 2;
			this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.csTableLayoutPanel1.Size = new System.Drawing.Size(892, 437);
			this.csTableLayoutPanel1.TabIndex = 0;
			// 
			// dataGridViewPhoneBook
			// 
			this.dataGridViewPhoneBook.AllowUserToAddRows = false;
			this.dataGridViewPhoneBook.AllowUserToDeleteRows = false;
			this.dataGridViewPhoneBook.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPhoneBook.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.NameColumn,
				this.Adresse,
				this.Postleitzahl,
				this.Stadt,
				this.Telefonnummer,
				this.Codenummer,
				this.EmailColumn,
				this.Beschreibung});
			this.dataGridViewPhoneBook.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewPhoneBook.Location = new System.Drawing.Point(3, 3);
			this.dataGridViewPhoneBook.MultiSelect = false;
			this.dataGridViewPhoneBook.Name = "dataGridViewPhoneBook";
			this.dataGridViewPhoneBook.ReadOnly = true;
			this.dataGridViewPhoneBook.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewPhoneBook.Size = new System.Drawing.Size(886, 386);
			this.dataGridViewPhoneBook.TabIndex = 0;
			this.dataGridViewPhoneBook.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
			// 
			// csFlowLayoutPanel1
			// 
			this.csFlowLayoutPanel1.ControlModified = false;
			this.csFlowLayoutPanel1.Controls.Add(this.csButtonCancel);
			this.csFlowLayoutPanel1.Controls.Add(this.csButtonOk);
			this.csFlowLayoutPanel1.Controls.Add(this.labelGap);
			this.csFlowLayoutPanel1.Controls.Add(this.labelSource);
			this.csFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.csFlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.csFlowLayoutPanel1.Location = new System.Drawing.Point(3, 395);
			this.csFlowLayoutPanel1.Name = "csFlowLayoutPanel1";
			this.csFlowLayoutPanel1.Size = new System.Drawing.Size(886, 39);
			this.csFlowLayoutPanel1.TabIndex = 1;
			// 
			// csButtonCancel
			// 
			this.csButtonCancel.CustomText = "Abbrechen";
			this.csButtonCancel.Location = new System.Drawing.Point(808, 3);
			this.csButtonCancel.Name = "csButtonCancel";
			this.csButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.csButtonCancel.TabIndex = 0;
			this.csButtonCancel.Text = "Abbrechen";
			this.csButtonCancel.UseVisualStyleBackColor = true;
			this.csButtonCancel.Click += new System.EventHandler(this.csButtonCancel_Click);
			// 
			// csButtonOk
			// 
			this.csButtonOk.CustomText = "OK";
			this.csButtonOk.Location = new System.Drawing.Point(727, 3);
			this.csButtonOk.Name = "csButtonOk";
			this.csButtonOk.Size = new System.Drawing.Size(75, 23);
			this.csButtonOk.TabIndex = 1;
			this.csButtonOk.Text = "OK";
			this.csButtonOk.UseVisualStyleBackColor = true;
			this.csButtonOk.Click += new System.EventHandler(this.csButtonOk_Click);
			// 
			// labelGap
			// 
			this.labelGap.Location = new System.Drawing.Point(621, 0);
			this.labelGap.Name = "labelGap";
			this.labelGap.Size = new System.Drawing.Size(100, 23);
			this.labelGap.TabIndex = 3;
			this.labelGap.Text = "                       ";
			// 
			// labelSource
			// 
			this.labelSource.AutoSize = true;
			this.labelSource.BackColor = System.Drawing.SystemColors.Info;
			this.csFlowLayoutPanel1.SetFlowBreak(this.labelSource, true);
			this.labelSource.Location = new System.Drawing.Point(586, 0);
			this.labelSource.Name = "labelSource";
			this.labelSource.Size = new System.Drawing.Size(29, 13);
			this.labelSource.TabIndex = 2;
			this.labelSource.Text = "label";
			// 
			// NameColumn
			// 
			this.NameColumn.DataPropertyName = "Name";
			this.NameColumn.HeaderText = "";
			this.NameColumn.Name = "NameColumn";
			this.NameColumn.ReadOnly = true;
			// 
			// Adresse
			// 
			this.Adresse.DataPropertyName = "Address";
			this.Adresse.HeaderText = "";
			this.Adresse.Name = "Adresse";
			this.Adresse.ReadOnly = true;
			// 
			// Postleitzahl
			// 
			this.Postleitzahl.DataPropertyName = "Zip";
			this.Postleitzahl.HeaderText = "";
			this.Postleitzahl.Name = "Postleitzahl";
			this.Postleitzahl.ReadOnly = true;
			// 
			// Stadt
			// 
			this.Stadt.DataPropertyName = "City";
			this.Stadt.HeaderText = "";
			this.Stadt.Name = "Stadt";
			this.Stadt.ReadOnly = true;
			// 
			// Telefonnummer
			// 
			this.Telefonnummer.DataPropertyName = "PhoneNumber";
			this.Telefonnummer.HeaderText = "";
			this.Telefonnummer.Name = "Telefonnummer";
			this.Telefonnummer.ReadOnly = true;
			this.Telefonnummer.Width = 120;
			// 
			// Codenummer
			// 
			this.Codenummer.DataPropertyName = "CodeNumber";
			this.Codenummer.HeaderText = "";
			this.Codenummer.Name = "Codenummer";
			this.Codenummer.ReadOnly = true;
			this.Codenummer.Width = 120;
			// 
			// EmailColumn
			// 
			this.EmailColumn.DataPropertyName = "Email";
			this.EmailColumn.HeaderText = "";
			this.EmailColumn.Name = "EmailColumn";
			this.EmailColumn.ReadOnly = true;
			// 
			// Beschreibung
			// 
			this.Beschreibung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Beschreibung.DataPropertyName = "Description";
			this.Beschreibung.HeaderText = "";
			this.Beschreibung.Name = "Beschreibung";
			this.Beschreibung.ReadOnly = true;
			// 
			// PhoneBookDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(892, 437);
			this.Controls.Add(this.csTableLayoutPanel1);
			this.MinimumSize = new System.Drawing.Size(770, 471);
			this.Name = "PhoneBookDlg";
			this.Load += new System.EventHandler(this.PhoneBookDlg_Load);
			this.csTableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhoneBook)).EndInit();
			this.csFlowLayoutPanel1.ResumeLayout(false);
			this.csFlowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private CSGUIControls.CSTableLayoutPanel csTableLayoutPanel1;
		private System.Windows.Forms.DataGridView dataGridViewPhoneBook;
		private CSGUIControls.CSFlowLayoutPanel csFlowLayoutPanel1;
		private CSGUIControls.CSButton csButtonCancel;
		private CSGUIControls.CSButton csButtonOk;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label labelSource;
		private System.Windows.Forms.Label labelGap;
		private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Adresse;
		private System.Windows.Forms.DataGridViewTextBoxColumn Postleitzahl;
		private System.Windows.Forms.DataGridViewTextBoxColumn Stadt;
		private System.Windows.Forms.DataGridViewTextBoxColumn Telefonnummer;
		private System.Windows.Forms.DataGridViewTextBoxColumn Codenummer;
		private System.Windows.Forms.DataGridViewTextBoxColumn EmailColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Beschreibung;
	}
}
