/*
 * Binds a device's communication and reset settings to a user control and moves them to and from
 * the CoCo DTO service on a background worker. The constructor fills the IP-mode and bus-id combo
 * boxes with text/number pairs, makes the bus-id choices depend on the connected CoCo type, and
 * disables the expert fields. A DoWork run with no argument reads a CommunicationResetDTO, which
 * SetResult copies into the controls through setCommunicationResetDTO. A run with a DTO argument
 * writes that DTO instead. getCommunicationResetDTO builds a fresh DTO from the current control
 * values, and WriteConfig hands that snapshot to the base class.
 */
using System;
using System.Collections.Generic;
using CoCoDTOObjects;
using ProtocolUserInterface;
using CSGUIControls;
using System.ComponentModel;
using System.Windows.Forms;
using CoCoDTOService;
using CoCoDTOServiceImpl;
using IPAddressControlLib;
using CSDictionary;
using BusconfigService;

namespace CoCoDialogs
{
    /// <summary>
    /// Dialog zur Eingabe der Zugangsparameter
    /// </summary>
    public partial class CommunicationResetControl : CSBaseUserControl, CSGUIControls.IExpertEnable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CommunicationResetControl()
            : base()
        {
            this.InitializeComponent();
            
            // IP Mode
            Wordbook wordBook = Wordbook.getInstance();
            // Each entry pairs a localized display text with the numeric mode code stored in the
            // DTO. "Auto" maps to 3 and "Fix" maps to 1, so the list order decides only what is
            // shown first, not the codes.
            List<KeyValuePair<string, int>> ipModes = new List<KeyValuePair<string, int>>();
            KeyValuePair<string, int> pair = new KeyValuePair<string, int>(wordBook.GetDictionaryText("Auto"), 3);
            ipModes.Add(pair);
            pair = new KeyValuePair<string, int>(wordBook.GetDictionaryText("Fix"), 1);
            ipModes.Add(pair);

            this.csComboBoxIPMode.DataSource = ipModes;
            this.csComboBoxIPMode.ValueMember = "Value";
            this.csComboBoxIPMode.DisplayMember = "Key";
            // Index 0 selects "Auto", so a new control shows mode 3 until setCommunicationResetDTO
            // loads a stored value.
            this.csComboBoxIPMode.SelectedIndex = 0;

            // Bus id's
            List<KeyValuePair<string, int>> busIds = new List<KeyValuePair<string, int>>();
            // 255 is the value written to the DTO when the bus id is left on automatic. It is
            // added first so it comes before the numeric ids.
            pair = new KeyValuePair<string, int>(wordBook.GetDictionaryText("Automatik"), 255);
            busIds.Add(pair);

            BusconfigService.CoCoInfo cocoInfo = BusconfigService.BusconfigServiceFactory.BusconfigServiceInstance.GetCoCoInfo();

            // Abhängig vom COCO Typ sind unterschiedliche Busconfigs möglich
            pair = new KeyValuePair<string, int>("0", 0);
            busIds.Add(pair);
            pair = new KeyValuePair<string, int>("1", 1);
            busIds.Add(pair);
            // Only a ServiceCoCoConfig CoCo gets ids 2 to 8; any other type offers just 255, 0 and
            // 1. This list also limits which stored values setCommunicationResetDTO can select.
            if (cocoInfo.CocoType == ConnectedCoCo.ServiceCoCoConfig)
            {
                pair = new KeyValuePair<string, int>("2", 2);
                busIds.Add(pair);
                pair = new KeyValuePair<string, int>("3", 3);
                busIds.Add(pair);
                pair = new KeyValuePair<string, int>("4", 4);
                busIds.Add(pair);
                pair = new KeyValuePair<string, int>("5", 5);
                busIds.Add(pair);
                pair = new KeyValuePair<string, int>("6", 6);
                busIds.Add(pair);
                pair = new KeyValuePair<string, int>("7", 7);
                busIds.Add(pair);
                pair = new KeyValuePair<string, int>("8", 8);
                busIds.Add(pair);
            }

            this.csComboBoxBusId.DataSource = busIds;
            this.csComboBoxBusId.ValueMember = "Value";
            this.csComboBoxBusId.DisplayMember = "Key";

            // The expert fields start disabled. The bus-id combo box and the three reset check
            // boxes are not part of that set and stay editable.
            this.EnableExpertParams(false);
        }

        public override void WriteConfig()
        {
            // The DTO is built from the controls at the moment of this call, so edits made
            // afterwards are not included.
            base.WriteConfig(this.getCommunicationResetDTO());
        }

        public void setCommunicationResetDTO(CommunicationResetDTO crDTO)
        {
            this.csMacAddressTextBox.SetAddressBytes(crDTO.MacAddress);
            this.csNumericTextPortnummer.IntValue = crDTO.Portnumber;
            this.csNumericTextTTL.IntValue = crDTO.Ttl;
            this.textBoxGeraetename.Text = crDTO.DeviceName;
            this.ipAddressControlSubnetz.SetAddressBytes(crDTO.Subnet);
            // Combobox ipMode
            foreach (KeyValuePair<string, int> keyValue in this.csComboBoxIPMode.Items)
            {
                // The selection changes only when a value matches, and a value not in the list
                // leaves the previous choice in place. For example, a Buskennung of 5 read from a
                // CoCo that is not ServiceCoCoConfig matches no entry, so the combo box keeps what
                // it showed before.
                if (crDTO.IpMode == keyValue.Value)
                {
                    this.csComboBoxIPMode.SelectedItem = keyValue;
                }
            }
            this.ipAddressControl.SetAddressBytes(crDTO.IpAddress);
            // Combobox busId
            foreach (KeyValuePair<string, int> keyValue in this.csComboBoxBusId.Items)
            {
                if (crDTO.Buskennung == keyValue.Value)
                {
                    this.csComboBoxBusId.SelectedItem = keyValue;
                }
            }
            this.csCheckBoxStartBUSScan.Checked = crDTO.StartBusscan;
            this.csCheckBoxReset.Checked = crDTO.Reset;
            this.csCheckBoxWerkseinstellungLaden.Checked = crDTO.WerkseinstellungLaden;
        }

        public CommunicationResetDTO getCommunicationResetDTO()
        {
            CommunicationResetDTO crDTO = new CommunicationResetDTO();
            crDTO.MacAddress = this.csMacAddressTextBox.GetAddressBytes();
            crDTO.Portnumber = this.csNumericTextPortnummer.IntValue;
            crDTO.Ttl = this.csNumericTextTTL.IntValue;
            crDTO.DeviceName = this.textBoxGeraetename.Text;
            crDTO.Subnet = this.ipAddressControlSubnetz.GetAddressBytes();
            // Both combo-box casts need an item to be selected, since a null SelectedValue cannot
            // be unboxed to int.
            crDTO.IpMode = (int) this.csComboBoxIPMode.SelectedValue;
            crDTO.IpAddress = this.ipAddressControl.GetAddressBytes();
            crDTO.Buskennung = (int)this.csComboBoxBusId.SelectedValue;
            crDTO.StartBusscan = this.csCheckBoxStartBUSScan.Checked;
            crDTO.Reset = this.csCheckBoxReset.Checked;
            crDTO.WerkseinstellungLaden = this.csCheckBoxWerkseinstellungLaden.Checked;
            return crDTO;
        }

        #region Expert Methods

        /// <summary>
        /// Setzt in Abhängigkeit von flag die Steuerelemente auf aktiv bzw.
        /// ausgegraut.
        /// </summary>
        /// <param name="flag">true, Fachmannmode aktiv, false dito</param>
        public void EnableExpertParams(bool flag)
        {
            // The flag applies only to these seven input controls; their labels and the reset
            // section keep their state.
            this.csMacAddressTextBox.Enabled = flag;
            this.csNumericTextPortnummer.Enabled = flag;
            this.csNumericTextTTL.Enabled = flag;
            this.textBoxGeraetename.Enabled = flag;
            this.ipAddressControlSubnetz.Enabled  = flag;
            this.csComboBoxIPMode.Enabled  = flag;
            this.ipAddressControl.Enabled = flag;
        }

        #endregion
        #region Background Worker

        /// <summary>
        /// Initialisiert den Background worker
        /// </summary>
        protected override void InitializeBackgroundWorker()
        {
            // Registers backgroundWorker_DoWork with the base class worker, which is the path by
            // which reads and writes reach the service.
            InitializeBackgroundWorker(new DoWorkEventHandler(backgroundWorker_DoWork));
            
        }

        /// <summary>
        /// Liest/Schreibt die Daten im Background
        /// 
        /// Bei e.Argument = null wird aus dem Dienst gelesen, ansonsten in den Dienst geschrieben
        /// </summary>
        /// <param name="sender">BackgroundWorker</param>
        /// <param name="e">EventArg, von der Aufruferseite sind Daten mit übergeben worden</param>
        private void backgroundWorker_DoWork (object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object data = e.Argument;    // Werden Daten geschrieben?

            CoCoDTOService.CoCoDTOService cocoDTOService = CoCoDTOServiceFactory.getInstance();

            // A null argument means read, and the DTO comes back in e.Result for SetResult. Any
            // other argument must be a CommunicationResetDTO, or the cast below throws.
            if (data == null)
            {  // Bedeutet: Daten holen !
                CommunicationResetDTO crDTO = null;
                ServiceStatus status = cocoDTOService.getCommunicationResetDTO(out crDTO);
                if (status.Error)
                {
                    // An exception thrown inside DoWork is reported by BackgroundWorker through
                    // RunWorkerCompletedEventArgs.Error, carrying the service's error text.
                    throw new Exception(status.ErrorMsg);
                }
                e.Result = crDTO;
            }
            else
            {   // Bedeutet Daten schreiben !
                CommunicationResetDTO crDTO = (CommunicationResetDTO)data;
                ServiceStatus status = cocoDTOService.setCommunicationResetDTO(crDTO);
                if (status.Error)
                {
                    throw new Exception(status.ErrorMsg);
                }
                e.Result = null;
            }

            // Cancellation is checked only after the service call has finished, so a cancel
            // request never interrupts a read or write already sent. A cancelled run is marked in
            // e.Cancel and leaves asyncOpsAreDone unset.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                this.asyncOpsAreDone.Set();
            }
        }

        protected override void SetResult(object result)
        {
            // The result is the DTO produced by a read run in backgroundWorker_DoWork, and it is
            // copied field by field into the controls.
            this.setCommunicationResetDTO((CommunicationResetDTO)result);
        }
        #endregion

        private void csComboBoxIPMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ipAddressControl_Click(object sender, EventArgs e)
        {
        }

        private void ipAddressControlSubnetz_Click(object sender, EventArgs e)
        {
        }

        private void csMacAddressTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void csNumericTextTTL_TextChanged(object sender, EventArgs e)
        {
        }

        private void csNumericTextPortnummer_TextChanged(object sender, EventArgs e)
        {
        }

        private void csLabelIPAddress_Click(object sender, EventArgs e)
        {
        }
    }
}
