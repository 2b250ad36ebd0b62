/*
 * Shows one entry's settings from an EntryDTO in the nested control and reads them back into a new
 * EntryDTO. setEntryDTO fills the check boxes, numeric boxes, SMS text, unit and factor, keeps the
 * raw display value in busValue and shows it divided by the chosen factor. getEntryDTO returns
 * busValue unchanged, so the scaled read-only display never flows back. The Load handler builds
 * the hint text that the SMS validation also shows as its error message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CoCoDTOService;
using CoCoDTOObjects;
using CSGUIControls;
using CSDictionary;
using Declarations;

namespace CoCoDialogs
{
    public partial class EntryNestedControl : NestedControlBase
    {
        /// <summary>
        /// The values are the divisors for the display value; the factor combo box holds them as
        /// plain ints, which is why every read and write of it casts to int.
        /// </summary>
        private enum eFactor { ONE = 1, TEN = 10, HUNDRED = 100 } 

        private string customText = "undefined";
        /// <summary>
        /// Set in EntryNestedControl_Load and reused as the error message in
        /// csTextBoxSMSText_Validating.
        /// </summary>
        private string msgToolTip;
        /// <summary>
        /// Raw display value, set only by setEntryDTO and returned as is by getEntryDTO; the factor
        /// affects only what is shown.
        /// </summary>
        private int busValue;

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public EntryNestedControl()
        {
            InitializeComponent();

            // Einheiten und Faktoren für Anzeigewert DDB

            csComboBoxDimension.DataSource = UnitUtil.CreateSelectorList();
            // getEntryDTO unboxes SelectedValue as Unit, so each entry's Value in the list must be
            // a Unit.
            csComboBoxDimension.ValueMember = "Value";
            csComboBoxDimension.DisplayMember = "Text";

            csComboBoxFactor.Items.AddRange(new object[] { (int) eFactor.ONE, 
                                                           (int) eFactor.TEN, 
                                                           (int) eFactor.HUNDRED });
             // Starting at index 0 means SelectedItem is 1 before any DTO is loaded, so the casts
             // in the handler and in getEntryDTO see an item.
             csComboBoxFactor.SelectedIndex = 0;  // (int) eFactor.ONE

            // Event Handler 
            csComboBoxFactor.SelectionChangeCommitted += new EventHandler(csComboBoxFactor_SelectionChangeCommitted);
            csTextBoxSMSText.Validating += new System.ComponentModel.CancelEventHandler(csTextBoxSMSText_Validating);
        }

        // Es soll immer ein ganzzahliger Anzeigewert angezeigt werden
        // ggf. wird der reale Busiowert reduziert angezeigt
        private void csComboBoxFactor_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            int factor = (int)csComboBoxFactor.SelectedItem;

            // Integer division truncates: busValue 1234 shows as 123 with factor 10 and as 12 with
            // factor 100.
            csTextBoxDisplayValue.IntValue = busValue / factor;
        }
        
 
        

        /// <summary>
        /// für die Validierung des SMS Textes auf bestimmte Sonderzeichen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void csTextBoxSMSText_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // erlaubte Zeichen im SMS Text
            e.Cancel = System.Text.RegularExpressions.Regex.IsMatch(csTextBoxSMSText.Text, "[^a-zA-Z_0-9 ]");
            
            // bei Fehleringabe, Fehler zeigen
            if (e.Cancel)
            {
                // Cancel is true whenever the text holds any character other than a letter, digit,
                // underscore or space (for example an umlaut), so focus stays in the box; empty
                // text passes.
                MessageBox.Show(this, msgToolTip);
            }
        }

        /// <summary>
        /// Tool Tip für die SMS Text Eingabebox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EntryNestedControl_Load(object sender, EventArgs e)
        {
            #region " ToolTip setzen "
            Wordbook wb = Wordbook.getInstance();

            string msg1 = wb.GetDictionaryText("maximal 40 Zeichen");
            string msg2 = wb.GetDictionaryText("keine Umlaute/Sonderzeichen");

            // Joins the two dictionary texts on separate lines, so the tooltip and the error box
            // show the same two-line hint.
            msgToolTip = string.Format("{0}\n{1}", msg1, msg2);

            toolTipSMSText.SetToolTip(csTextBoxSMSText, msgToolTip);
            #endregion
        }

        #region " Properties "

        /// <summary>
        /// Custom Teilsystem-Name
        /// </summary>
        public string CustomText
        {
            get
            {
                return customText;
            }
            set
            {
                customText = value;
                // Both CustomText and Text of the label are set to the new value.
                csLabelEntry.CustomText = customText;
                csLabelEntry.Text = customText;
            }
        }

        #endregion

        #region " Methoden "
        /// <summary>
        /// Setzt den Inhalt der GUI-Elemente vom Entry
        /// </summary>
        /// <param name="dto">Das Data Transfer Object welches die Werte entält</param>
        public void setEntryDTO(EntryDTO dto)
        {
            csCheckBoxEntryClosedMinutes.Checked = dto.EnableEntryClosedMinutes;

            csNumericTextBoxEntryClosedMinutes.IntValue = dto.EntryClosedMinutes;

            csNumericTextBoxEntryOpenMinutes.IntValue = dto.EntryOpenMinutes;

            csCheckBoxEntryOpenMinutes.Checked = dto.EnableEntryOpenMinutes;

            csNumericTextBoxEntryTimesClosed.IntValue = dto.EntryTimesClosed;

            csCheckBoxEntryTimesClosed.Checked = dto.EnableEntryTimesClosed;

            csTextBoxSMSText.Text = dto.SmsText;

            csNumericTextBoxAllDays.IntValue = dto.AllDays;

            csCheckBoxAllDays.Checked = dto.EnableAllDays;

            csCheckBoxStatus.Checked = dto.Status;

            csCheckBoxReset.Checked = dto.Reset;

            csComboBoxDimension.SelectedValue = (Unit) dto.Dimension;

            // Any Factor other than 10 or 100, including 0, falls back to 1, so the division in
            // the factor handler never gets a zero divisor.
            eFactor factor = eFactor.ONE;
            switch (dto.Factor)
            {
                case (int) eFactor.TEN: factor = eFactor.TEN;
                    break;
                case (int) eFactor.HUNDRED: factor = eFactor.HUNDRED;
                    break;
            }

            // Assigns a boxed int equal to one of the items, so the matching entry is selected.
            csComboBoxFactor.SelectedItem = (int) factor;

            busValue = dto.DisplayValue;  // Anzeigewert DDB

            // SelectionChangeCommitted fires only on a user choice, so the handler is called
            // directly to show the newly loaded value; it ignores its arguments.
            csComboBoxFactor_SelectionChangeCommitted(null, null);  // anzeigen

            FirstReadDone = true;
        }

        /// <summary>
        /// Holt den Inhalt der GUI-Elemente vom Entry
        /// </summary>
        /// <returns>Ein Data Transfer Object welches die Werte entält</returns>
        public EntryDTO getEntryDTO()
        {
            EntryDTO dto = new EntryDTO();

            dto.EnableEntryClosedMinutes = csCheckBoxEntryClosedMinutes.Checked;

            dto.EntryClosedMinutes = csNumericTextBoxEntryClosedMinutes.IntValue;

            dto.EntryOpenMinutes = csNumericTextBoxEntryOpenMinutes.IntValue;

            dto.EnableEntryOpenMinutes = csCheckBoxEntryOpenMinutes.Checked;

            dto.EntryTimesClosed = csNumericTextBoxEntryTimesClosed.IntValue;

            dto.EnableEntryTimesClosed = csCheckBoxEntryTimesClosed.Checked;

            dto.SmsText = csTextBoxSMSText.Text;

            dto.AllDays = csNumericTextBoxAllDays.IntValue;

            dto.EnableAllDays = csCheckBoxAllDays.Checked;

            dto.Status = csCheckBoxStatus.Checked;

            dto.Reset = csCheckBoxReset.Checked;

            // SelectedValue is unboxed as Unit first, then converted to int for the DTO.
            dto.Dimension = (int) (Unit) csComboBoxDimension.SelectedValue;

            dto.Factor = (int)csComboBoxFactor.SelectedItem;

            dto.DisplayValue = busValue;  // Busio Anzeigewert 
           
            return dto;
        }
        #endregion

        private void GroupBox_Enter(object sender, EventArgs e)
        {

        }
    }
}
