/*
 * Shows one SMS destination as a panel of checkboxes and text boxes and lets the user edit it.
 * setSMSDestinationDTO copies sixteen DTO properties into the controls and then sets the base
 * class FirstReadDone flag. getSMSDestinationDTO reads the same sixteen properties back into a new
 * DTO. The Telefonbuch button opens a phone book dialog and fills the name, number and e-mail
 * fields, ticking each channel checkbox only when the entry has a value for it. CustomText
 * relabels the destination checkbox so that several instances can be told apart, and
 * InitializeComponent must run first because every other member uses the controls it creates.
 */
namespace CoCoDialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CoCoDTOObjects;

    using CSGUIControls;

    using CommonDialogs;

/// <summary>
/// Implementiert eine Steuerelement, dass die Attribute einer SMS-Destination anzeigt und bearbeiten kann.
/// </summary>
public class SMSDestinationNestedControl : CSGUIControls.NestedControlBase
{
    /// <summary>
    /// Container handed to every control's constructor in InitializeComponent; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private CSGUIControls.CSCheckBox csCheckBoxDestination;
    private CSGUIControls.CSLabel csLabelEmpfaenger;
    private CSGUIControls.CSButton csButtonTelefonbuch;
    private CSGUIControls.CSLabel csLabelInformierenBei;
    private CSGUIControls.CSTextBox csTextBoxName;
    private CSGUIControls.CSMaskedTextBox csMaskedTextBoxRufnummer;
    private CSGUIControls.CSMaskedTextBox csMaskedTextBoxEMailAdresse;
    private CSGUIControls.CSCheckBox csCheckBoxRufnummer;
    private CSGUIControls.CSCheckBox csCheckBoxEMail;
    private CSGUIControls.CSCheckBox csCheckBoxEingang1;
    private CSGUIControls.CSCheckBox csCheckBoxEingang2;
    private CSGUIControls.CSCheckBox csCheckBoxEingang3;
    private CSGUIControls.CSCheckBox csCheckBoxBusfehler;
    private CSGUIControls.CSCheckBox csCheckBoxTestNachricht;
    private CSGUIControls.CSCheckBox csCheckBoxProtokoll;
    private CSGUIControls.CSCheckBox csCheckBoxAusgang2;
    private CSGUIControls.CSCheckBox csCheckBoxAusgang1;
    private CSGUIControls.CSCheckBox csCheckBoxUeberwachungsfkt;
    private CSGUIControls.CSCheckBox csCheckBoxZyklMeldung;
    private CSGUIControls.CSLabel csLabelName;
    private CSGUIControls.CSLabel csLabelRufnummer;
    private CSGUIControls.CSLabel csLabelEMailAdresse;

		// Attribut, das die Benennung des Steuerelements darstelle soll
		private string customText = "undefined";

		/* Konstruktor */
		public SMSDestinationNestedControl()
		{
			InitializeComponent();
		}


        #region  EventHandler

        private void csCheckBoxRufnummer_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void csMaskedTextBoxRufnummer_TextChanged(object sender, EventArgs e)
        {
        }

        private void csCheckBoxAusgang2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void csCheckBoxUeberwachungsfkt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void csCheckBoxEingang3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void csMaskedTextBoxEMailAdresse_TextChanged(object sender, EventArgs e)
        {
        }

        private void csLabelEMailAdresse_Click(object sender, EventArgs e)
        {
        }

        private void csCheckBoxProtokoll_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void csCheckBoxEMail_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Setzt die Anzeige der SMSDestinationDTO.
        /// </summary>
        public void setSMSDestinationDTO(SMSDestinationDTO dto)
        {
            // dto is dereferenced directly, so a null argument throws NullReferenceException
            // before any control changes.
            this.csCheckBoxDestination.Checked = dto.EnabledDestination;

            this.csTextBoxName.Text = dto.Name;
            this.csMaskedTextBoxRufnummer.Text = dto.CallNumber;
            this.csMaskedTextBoxEMailAdresse.Text = dto.EMail;

            // Each of these twelve checkboxes mirrors exactly one boolean on the DTO, one to one.
            this.csCheckBoxRufnummer.Checked = dto.EnableCallNumber;
            this.csCheckBoxEMail.Checked = dto.EnableEMail;
            this.csCheckBoxEingang1.Checked = dto.Entry1;
            this.csCheckBoxEingang2.Checked = dto.Entry2;
            this.csCheckBoxEingang3.Checked = dto.Entry3;
            this.csCheckBoxBusfehler.Checked = dto.BusError;
            this.csCheckBoxTestNachricht.Checked = dto.TestMessage;
            this.csCheckBoxProtokoll.Checked = dto.Protocol;
            this.csCheckBoxAusgang2.Checked = dto.Output2;
            this.csCheckBoxAusgang1.Checked = dto.Output1;
            this.csCheckBoxUeberwachungsfkt.Checked = dto.ObserveFunktion;
            this.csCheckBoxZyklMeldung.Checked = dto.CyclicMessage;

            // Set only after every control holds the DTO values; the flag belongs to
            // NestedControlBase and is not cleared anywhere in this class.
            base.FirstReadDone = true;
        }

        /// <summary>
        /// Gibt die aktuell dargestellte SMSDestinationDTO zurück.
        /// </summary>
        public SMSDestinationDTO getSMSDestinationDTO()
        {
            // A new DTO is built on each call, so the caller gets a snapshot that later edits in
            // the control do not change.
            SMSDestinationDTO dto = new SMSDestinationDTO();

            // Reads the same sixteen properties that setSMSDestinationDTO writes, so a set
            // followed by a get hands back what is currently displayed.
            dto.EnabledDestination = this.csCheckBoxDestination.Checked;

            dto.Name = this.csTextBoxName.Text;
            dto.CallNumber = this.csMaskedTextBoxRufnummer.Text;
            dto.EMail = this.csMaskedTextBoxEMailAdresse.Text;

            dto.EnableCallNumber = this.csCheckBoxRufnummer.Checked;
            dto.EnableEMail = this.csCheckBoxEMail.Checked;
            dto.Entry1 = this.csCheckBoxEingang1.Checked;
            dto.Entry2 = this.csCheckBoxEingang2.Checked;
            dto.Entry3 = this.csCheckBoxEingang3.Checked;
            dto.BusError = this.csCheckBoxBusfehler.Checked;
            dto.TestMessage = this.csCheckBoxTestNachricht.Checked;
            dto.Protocol = this.csCheckBoxProtokoll.Checked;
            dto.Output2 = this.csCheckBoxAusgang2.Checked;
            dto.Output1 = this.csCheckBoxAusgang1.Checked;
            dto.ObserveFunktion = this.csCheckBoxUeberwachungsfkt.Checked;
            dto.CyclicMessage = this.csCheckBoxZyklMeldung.Checked;

            return dto;
        }


        public string CustomText 
        { 
            get 
            { 
                return customText; 
            } 
            set 
            { 
                // The field and both the CustomText and Text of the destination checkbox are kept
                // in step; the getter returns only the field.
                customText = value;
                this.csCheckBoxDestination.CustomText = customText;
                this.csCheckBoxDestination.Text = customText;
            } 
        }

        /// <summary>
        /// EventHandler beim Trigger des Buttons Telefonbuch.
        /// </summary>
        private void csButtonTelefonbuch_Click(object sender, EventArgs e) {
            // ShowDialog blocks until the dialog closes, so the selection is read only after the
            // user is done with it.
            PhoneBookDlg phoneBookDlg = new PhoneBookDlg();
            phoneBookDlg.ShowDialog(this);

            CommonDTO.PhoneBookDTO.PhoneBookEntry phoneBookEntry = phoneBookDlg.getSelectedPhoneBookEntry();
            // No selection leaves every field unchanged, including the name.
            if (phoneBookEntry == null) {
                return;
            }

            // The name is replaced whenever an entry is chosen, even when the entry's name is
            // empty.
            this.csTextBoxName.Text = phoneBookEntry.Name;

            // In der DB sind die leeren Einträge mit "" gefüllt, deshalb auf null und "" unterscheiden

            if (phoneBookEntry.PhoneNumber != null && !phoneBookEntry.PhoneNumber.Equals("")) {
                this.csMaskedTextBoxRufnummer.Text = phoneBookEntry.PhoneNumber;
                this.csCheckBoxRufnummer.Checked = true;
            } else {
                // Reached for both null and ""; the box is cleared instead of keeping the number
                // of a previously chosen entry, and the channel is unticked.
                this.csMaskedTextBoxRufnummer.Text = "";
                this.csCheckBoxRufnummer.Checked = false;
            }

            // Same rule as the phone number: an entry whose Email is "" clears the e-mail box and
            // unticks csCheckBoxEMail, while a non-empty value fills the box and ticks it.
            if (phoneBookEntry.Email != null && !phoneBookEntry.Email.Equals("")) {
                this.csMaskedTextBoxEMailAdresse.Text = phoneBookEntry.Email;
                this.csCheckBoxEMail.Checked = true;
            } else {
                this.csMaskedTextBoxEMailAdresse.Text = "";
                this.csCheckBoxEMail.Checked = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer;
            // base.Dispose runs in both cases.
            if (disposing && components != null)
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
			this.csCheckBoxDestination = new CSGUIControls.CSCheckBox(components);
			this.csLabelEmpfaenger = new CSGUIControls.CSLabel(components);
			this.csButtonTelefonbuch = new CSGUIControls.CSButton(components);
			this.csLabelInformierenBei = new CSGUIControls.CSLabel(components);
			this.csTextBoxName = new CSGUIControls.CSTextBox(components);
			this.csMaskedTextBoxRufnummer = new CSGUIControls.CSMaskedTextBox(components);
			this.csMaskedTextBoxEMailAdresse = new CSGUIControls.CSMaskedTextBox(components);
			this.csCheckBoxRufnummer = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxEMail = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxEingang1 = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxEingang2 = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxEingang3 = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxBusfehler = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxTestNachricht = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxProtokoll = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxAusgang2 = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxAusgang1 = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxUeberwachungsfkt = new CSGUIControls.CSCheckBox(components);
			this.csCheckBoxZyklMeldung = new CSGUIControls.CSCheckBox(components);
			this.csLabelName = new CSGUIControls.CSLabel(components);
			this.csLabelRufnummer = new CSGUIControls.CSLabel(components);
			this.csLabelEMailAdresse = new CSGUIControls.CSLabel(components);
			this.SuspendLayout();
			// 
			// csCheckBoxDestination
			// 
			this.csCheckBoxDestination.ControlModified = false;
			this.csCheckBoxDestination.CustomText = "Ziel 1:";
			this.csCheckBoxDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.csCheckBoxDestination.Location = new System.Drawing.Point(17, 6);
			this.csCheckBoxDestination.Name = "csCheckBoxDestination";
			this.csCheckBoxDestination.Size = new System.Drawing.Size(80, 23);
			this.csCheckBoxDestination.TabIndex = 0;
			this.csCheckBoxDestination.Text = "Ziel 1:";
			this.csCheckBoxDestination.UseVisualStyleBackColor = true;
			// 
			// csLabelEmpfaenger
			// 
			this.csLabelEmpfaenger.CustomText = "Empfänger";
			this.csLabelEmpfaenger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.csLabelEmpfaenger.Location = new System.Drawing.Point(103, 6);
			this.csLabelEmpfaenger.Name = "csLabelEmpfaenger";
			this.csLabelEmpfaenger.Size = new System.Drawing.Size(143, 23);
			this.csLabelEmpfaenger.TabIndex = 1;
			this.csLabelEmpfaenger.Text = "Empfänger";
			this.csLabelEmpfaenger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// csButtonTelefonbuch
			// 
			this.csButtonTelefonbuch.CustomText = "Telefonbuch";
			this.csButtonTelefonbuch.Location = new System.Drawing.Point(254, 6);
			this.csButtonTelefonbuch.Name = "csButtonTelefonbuch";
			this.csButtonTelefonbuch.Size = new System.Drawing.Size(117, 23);
			this.csButtonTelefonbuch.TabIndex = 2;
			this.csButtonTelefonbuch.Text = "Telefonbuch";
			this.csButtonTelefonbuch.UseVisualStyleBackColor = true;
			this.csButtonTelefonbuch.Click += new System.EventHandler(this.csButtonTelefonbuch_Click);
			// 
			// csLabelInformierenBei
			// 
			this.csLabelInformierenBei.CustomText = "Informieren bei";
			this.csLabelInformierenBei.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.csLabelInformierenBei.Location = new System.Drawing.Point(395, 6);
			this.csLabelInformierenBei.Name = "csLabelInformierenBei";
			this.csLabelInformierenBei.Size = new System.Drawing.Size(203, 23);
			this.csLabelInformierenBei.TabIndex = 3;
			this.csLabelInformierenBei.Text = "Informieren bei";
			this.csLabelInformierenBei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// csTextBoxName
			// 
			this.csTextBoxName.ControlModified = false;
			this.csTextBoxName.Location = new System.Drawing.Point(106, 42);
			this.csTextBoxName.Name = "csTextBoxName";
			this.csTextBoxName.Size = new System.Drawing.Size(140, 20);
			this.csTextBoxName.TabIndex = 4;
			// 
			// csMaskedTextBoxRufnummer
			// 
			this.csMaskedTextBoxRufnummer.ControlModified = false;
			this.csMaskedTextBoxRufnummer.Location = new System.Drawing.Point(106, 68);
			this.csMaskedTextBoxRufnummer.Name = "csMaskedTextBoxRufnummer";
			this.csMaskedTextBoxRufnummer.Size = new System.Drawing.Size(140, 20);
			this.csMaskedTextBoxRufnummer.TabIndex = 5;
			this.csMaskedTextBoxRufnummer.TextChanged += new System.EventHandler(this.csMaskedTextBoxRufnummer_TextChanged);
			// 
			// csMaskedTextBoxEMailAdresse
			// 
			this.csMaskedTextBoxEMailAdresse.ControlModified = false;
			this.csMaskedTextBoxEMailAdresse.Location = new System.Drawing.Point(106, 97);
			this.csMaskedTextBoxEMailAdresse.Name = "csMaskedTextBoxEMailAdresse";
			this.csMaskedTextBoxEMailAdresse.Size = new System.Drawing.Size(140, 20);
			this.csMaskedTextBoxEMailAdresse.TabIndex = 6;
			this.csMaskedTextBoxEMailAdresse.TextChanged += new System.EventHandler(this.csMaskedTextBoxEMailAdresse_TextChanged);
			// 
			// csCheckBoxRufnummer
			// 
			this.csCheckBoxRufnummer.AutoSize = true;
			this.csCheckBoxRufnummer.ControlModified = false;
			this.csCheckBoxRufnummer.CustomText = "";
			this.csCheckBoxRufnummer.Location = new System.Drawing.Point(71, 68);
			this.csCheckBoxRufnummer.Name = "csCheckBoxRufnummer";
			this.csCheckBoxRufnummer.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.csCheckBoxRufnummer.Size = new System.Drawing.Size(15, 14);
			this.csCheckBoxRufnummer.TabIndex = 7;
			this.csCheckBoxRufnummer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.csCheckBoxRufnummer.UseVisualStyleBackColor = true;
			this.csCheckBoxRufnummer.CheckedChanged += new System.EventHandler(this.csCheckBoxRufnummer_CheckedChanged);
			// 
			// csCheckBoxEMail
			// 
			this.csCheckBoxEMail.AutoSize = true;
			this.csCheckBoxEMail.ControlModified = false;
			this.csCheckBoxEMail.CustomText = "";
			this.csCheckBoxEMail.Location = new System.Drawing.Point(71, 97);
			this.csCheckBoxEMail.Name = "csCheckBoxEMail";
			this.csCheckBoxEMail.Size = new System.Drawing.Size(15, 14);
			this.csCheckBoxEMail.TabIndex = 8;
			this.csCheckBoxEMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.csCheckBoxEMail.UseVisualStyleBackColor = true;
			this.csCheckBoxEMail.CheckedChanged += new System.EventHandler(this.csCheckBoxEMail_CheckedChanged);
			// 
			// csCheckBoxEingang1
			// 
			this.csCheckBoxEingang1.AutoSize = true;
			this.csCheckBoxEingang1.ControlModified = false;
			this.csCheckBoxEingang1.CustomText = "Eingang 1";
			this.csCheckBoxEingang1.Location = new System.Drawing.Point(397, 42);
			this.csCheckBoxEingang1.Name = "csCheckBoxEingang1";
			this.csCheckBoxEingang1.Size = new System.Drawing.Size(74, 17);
			this.csCheckBoxEingang1.TabIndex = 9;
			this.csCheckBoxEingang1.Text = "Eingang 1";
			this.csCheckBoxEingang1.UseVisualStyleBackColor = true;
			// 
			// csCheckBoxEingang2
			// 
			this.csCheckBoxEingang2.AutoSize = true;
			this.csCheckBoxEingang2.ControlModified = false;
			this.csCheckBoxEingang2.CustomText = "Eingang 2";
			this.csCheckBoxEingang2.Location = new System.Drawing.Point(397, 68);
			this.csCheckBoxEingang2.Name = "csCheckBoxEingang2";
			this.csCheckBoxEingang2.Size = new System.Drawing.Size(74, 17);
			this.csCheckBoxEingang2.TabIndex = 10;
			this.csCheckBoxEingang2.Text = "Eingang 2";
			this.csCheckBoxEingang2.UseVisualStyleBackColor = true;
			// 
			// csCheckBoxEingang3
			// 
			this.csCheckBoxEingang3.AutoSize = true;
			this.csCheckBoxEingang3.ControlModified = false;
			this.csCheckBoxEingang3.CustomText = "Eingang 3";
			this.csCheckBoxEingang3.Location = new System.Drawing.Point(397, 97);
			this.csCheckBoxEingang3.Name = "csCheckBoxEingang3";
			this.csCheckBoxEingang3.Size = new System.Drawing.Size(74, 17);
			this.csCheckBoxEingang3.TabIndex = 11;
			this.csCheckBoxEingang3.Text = "Eingang 3";
			this.csCheckBoxEingang3.UseVisualStyleBackColor = true;
			this.csCheckBoxEingang3.CheckedChanged += new System.EventHandler(this.csCheckBoxEingang3_CheckedChanged);
			// 
			// csCheckBoxBusfehler
			// 
			this.csCheckBoxBusfehler.AutoSize = true;
			this.csCheckBoxBusfehler.ControlModified = false;
			this.csCheckBoxBusfehler.CustomText = "Busfehler";
			this.csCheckBoxBusfehler.Location = new System.Drawing.Point(397, 123);
			this.csCheckBoxBusfehler.Name = "csCheckBoxBusfehler";
			this.csCheckBoxBusfehler.Size = new System.Drawing.Size(70, 17);
			this.csCheckBoxBusfehler.TabIndex = 12;
			this.csCheckBoxBusfehler.Text = "Busfehler";
			this.csCheckBoxBusfehler.UseVisualStyleBackColor = true;
			// 
			// csCheckBoxTestNachricht
			// 
			this.csCheckBoxTestNachricht.AutoSize = true;
			this.csCheckBoxTestNachricht.ControlModified = false;
			this.csCheckBoxTestNachricht.CustomText = "Test Nachricht";
			this.csCheckBoxTestNachricht.Location = new System.Drawing.Point(491, 123);
			this.csCheckBoxTestNachricht.Name = "csCheckBoxTestNachricht";
			this.csCheckBoxTestNachricht.Size = new System.Drawing.Size(96, 17);
			this.csCheckBoxTestNachricht.TabIndex = 16;
			this.csCheckBoxTestNachricht.Text = "Test Nachricht";
			this.csCheckBoxTestNachricht.UseVisualStyleBackColor = true;
			// 
			// csCheckBoxProtokoll
			// 
			this.csCheckBoxProtokoll.AutoSize = true;
			this.csCheckBoxProtokoll.ControlModified = false;
			this.csCheckBoxProtokoll.CustomText = "Protokoll";
			this.csCheckBoxProtokoll.Location = new System.Drawing.Point(491, 97);
			this.csCheckBoxProtokoll.Name = "csCheckBoxProtokoll";
			this.csCheckBoxProtokoll.Size = new System.Drawing.Size(67, 17);
			this.csCheckBoxProtokoll.TabIndex = 15;
			this.csCheckBoxProtokoll.Text = "Protokoll";
			this.csCheckBoxProtokoll.UseVisualStyleBackColor = true;
			this.csCheckBoxProtokoll.CheckedChanged += new System.EventHandler(this.csCheckBoxProtokoll_CheckedChanged);
			// 
			// csCheckBoxAusgang2
			// 
			this.csCheckBoxAusgang2.AutoSize = true;
			this.csCheckBoxAusgang2.ControlModified = false;
			this.csCheckBoxAusgang2.CustomText = "Ausgang 2";
			this.csCheckBoxAusgang2.Location = new System.Drawing.Point(492, 68);
			this.csCheckBoxAusgang2.Name = "csCheckBoxAusgang2";
			this.csCheckBoxAusgang2.Size = new System.Drawing.Size(77, 17);
			this.csCheckBoxAusgang2.TabIndex = 14;
			this.csCheckBoxAusgang2.Text = "Ausgang 2";
			this.csCheckBoxAusgang2.UseVisualStyleBackColor = true;
			this.csCheckBoxAusgang2.CheckedChanged += new System.EventHandler(this.csCheckBoxAusgang2_CheckedChanged);
			// 
			// csCheckBoxAusgang1
			// 
			this.csCheckBoxAusgang1.AutoSize = true;
			this.csCheckBoxAusgang1.ControlModified = false;
			this.csCheckBoxAusgang1.CustomText = "Ausgang 1";
			this.csCheckBoxAusgang1.Location = new System.Drawing.Point(492, 42);
			this.csCheckBoxAusgang1.Name = "csCheckBoxAusgang1";
			this.csCheckBoxAusgang1.Size = new System.Drawing.Size(77, 17);
			this.csCheckBoxAusgang1.TabIndex = 13;
			this.csCheckBoxAusgang1.Text = "Ausgang 1";
			this.csCheckBoxAusgang1.UseVisualStyleBackColor = true;
			// 
			// csCheckBoxUeberwachungsfkt
			// 
			this.csCheckBoxUeberwachungsfkt.AutoSize = true;
			this.csCheckBoxUeberwachungsfkt.ControlModified = false;
			this.csCheckBoxUeberwachungsfkt.CustomText = "Überwachungsfunktion";
			this.csCheckBoxUeberwachungsfkt.Location = new System.Drawing.Point(604, 68);
			this.csCheckBoxUeberwachungsfkt.Name = "csCheckBoxUeberwachungsfkt";
			this.csCheckBoxUeberwachungsfkt.Size = new System.Drawing.Size(136, 17);
			this.csCheckBoxUeberwachungsfkt.TabIndex = 18;
			this.csCheckBoxUeberwachungsfkt.Text = "Überwachungsfunktion";
			this.csCheckBoxUeberwachungsfkt.UseVisualStyleBackColor = true;
			this.csCheckBoxUeberwachungsfkt.CheckedChanged += new System.EventHandler(this.csCheckBoxUeberwachungsfkt_CheckedChanged);
			// 
			// csCheckBoxZyklMeldung
			// 
			this.csCheckBoxZyklMeldung.AutoSize = true;
			this.csCheckBoxZyklMeldung.ControlModified = false;
			this.csCheckBoxZyklMeldung.CustomText = "Zykl. Meldung";
			this.csCheckBoxZyklMeldung.Location = new System.Drawing.Point(604, 42);
			this.csCheckBoxZyklMeldung.Name = "csCheckBoxZyklMeldung";
			this.csCheckBoxZyklMeldung.Size = new System.Drawing.Size(93, 17);
			this.csCheckBoxZyklMeldung.TabIndex = 17;
			this.csCheckBoxZyklMeldung.Text = "Zykl. Meldung";
			this.csCheckBoxZyklMeldung.UseVisualStyleBackColor = true;
			// 
			// csLabelName
			// 
			this.csLabelName.CustomText = "Name (optional)";
			this.csLabelName.Location = new System.Drawing.Point(254, 42);
			this.csLabelName.Name = "csLabelName";
			this.csLabelName.Size = new System.Drawing.Size(125, 20);
			this.csLabelName.TabIndex = 19;
			this.csLabelName.Text = "Name (optional)";
			this.csLabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// csLabelRufnummer
			// 
			this.csLabelRufnummer.CustomText = "Rufnummer";
			this.csLabelRufnummer.Location = new System.Drawing.Point(254, 68);
			this.csLabelRufnummer.Name = "csLabelRufnummer";
			this.csLabelRufnummer.Size = new System.Drawing.Size(125, 20);
			this.csLabelRufnummer.TabIndex = 20;
			this.csLabelRufnummer.Text = "Rufnummer";
			this.csLabelRufnummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// csLabelEMailAdresse
			// 
			this.csLabelEMailAdresse.CustomText = "eMail Adresse";
			this.csLabelEMailAdresse.Location = new System.Drawing.Point(254, 97);
			this.csLabelEMailAdresse.Name = "csLabelEMailAdresse";
			this.csLabelEMailAdresse.Size = new System.Drawing.Size(125, 20);
			this.csLabelEMailAdresse.TabIndex = 21;
			this.csLabelEMailAdresse.Text = "eMail Adresse";
			this.csLabelEMailAdresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.csLabelEMailAdresse.Click += new System.EventHandler(this.csLabelEMailAdresse_Click);
			// 
			// SMSDestinationNestedControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.csLabelEMailAdresse);
			this.Controls.Add(this.csLabelRufnummer);
			this.Controls.Add(this.csLabelName);
			this.Controls.Add(this.csCheckBoxUeberwachungsfkt);
			this.Controls.Add(this.csCheckBoxZyklMeldung);
			this.Controls.Add(this.csCheckBoxTestNachricht);
			this.Controls.Add(this.csCheckBoxProtokoll);
			this.Controls.Add(this.csCheckBoxAusgang2);
			this.Controls.Add(this.csCheckBoxAusgang1);
			this.Controls.Add(this.csCheckBoxBusfehler);
			this.Controls.Add(this.csCheckBoxEingang3);
			this.Controls.Add(this.csCheckBoxEingang2);
			this.Controls.Add(this.csCheckBoxEingang1);
			this.Controls.Add(this.csCheckBoxEMail);
			this.Controls.Add(this.csCheckBoxRufnummer);
			this.Controls.Add(this.csMaskedTextBoxEMailAdresse);
			this.Controls.Add(this.csMaskedTextBoxRufnummer);
			this.Controls.Add(this.csTextBoxName);
			this.Controls.Add(this.csLabelInformierenBei);
			this.Controls.Add(this.csButtonTelefonbuch);
			this.Controls.Add(this.csLabelEmpfaenger);
			this.Controls.Add(this.csCheckBoxDestination);
			this.Name = "SMSDestinationNestedControl";
			this.Size = new System.Drawing.Size(769, 151);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

	}
}
