/*
 * Edits an SMS notification setup: a text sent with every message, two special-function check
 * boxes and five destination panels. SMSConfigWrapper carries one SMSConfigDTO plus the
 * destination DTOs between the controls and a background worker. The worker reads from the DTO
 * service when its argument is null and writes when given a wrapper. Read results reach SetResult
 * and then SetSMSConfigWrapper, which fills the controls. WriteConfig builds a wrapper from the
 * controls through GetSMSConfigWrapper. Position i in the destination list matches panel i+1 and
 * service index i.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CSGUIControls;
using CoCoDTOObjects;
using CoCoDTOService;
using System.ComponentModel;
using CSDictionary;
using CoCoDTOServiceImpl;
using System.Text.RegularExpressions;


namespace CoCoDialogs
{
    public partial class SMSConfigurationControl : CSBaseUserControl 
    {

        /// <summary>
        /// Holds the general SMS settings and an ordered list of destination DTOs; list order is
        /// the destination slot order used by the service calls.
        /// </summary>
        public class SMSConfigWrapper
        {
            public const int MAX_DESTINATIONS = 5;

            private List<SMSDestinationDTO> smsDestinationDTOs = new List<SMSDestinationDTO>();
            private SMSConfigDTO smsConfigDTO;
            public SMSConfigDTO SmsConfigDTO
            {
                get { return smsConfigDTO; }
                set { smsConfigDTO = value; }
            }

            public List<SMSDestinationDTO> SmsDestinationDTOs
            {
                get { return smsDestinationDTOs; }
                set { smsDestinationDTOs = value; }
            }

            public void add(SMSDestinationDTO dto)
            {
                if(smsDestinationDTOs.Count > MAX_DESTINATIONS)
                {
                    throw new Exception("invalid usage");
                }
                smsDestinationDTOs.Add(dto);
            }

            /// <summary>
            /// Returns a copy of the list as an array, so callers index destinations without
            /// touching the wrapper's list.
            /// </summary>
            public SMSDestinationDTO[] get()
            {
                return smsDestinationDTOs.ToArray();
            }
        }

        /// <summary>
        /// One text serves two uses: the text box tooltip and the message box shown when validation
        /// rejects input.
        /// </summary>
        readonly string msgToolTip;

        
        public SMSConfigurationControl()
        {
            InitializeComponent();
            this.csTextBoxSMSText.Validating += new CancelEventHandler(csTextBoxSMSText_Validating);

            Wordbook wb = Wordbook.getInstance();
            string msgMaxLength = wb.GetDictionaryText("maximal 40 Zeichen");
            string msgNoSpecialChars = wb.GetDictionaryText("keine Umlaute/Sonderzeichen");
            // Joins the two translated limit notes on separate lines, so the tooltip and the
            // message box show each rule on its own line.
            this.msgToolTip = String.Format("{0}\n{1}", msgMaxLength, msgNoSpecialChars);
            this.toolTip1.SetToolTip(csTextBoxSMSText, this.msgToolTip);
        }

        void csTextBoxSMSText_Validating(object sender, CancelEventArgs e)
        {
            // Any character outside ASCII letters, digits, underscore and space cancels
            // validation, which keeps focus in the text box. For example, "Haus Nr. 5" fails on
            // the dot, while an empty text passes because nothing matches. Length is not checked
            // here; the designer's MaxLength of 40 limits it.
            e.Cancel = Regex.IsMatch(this.csTextBoxSMSText.Text, "[^a-zA-Z_0-9 ]");
            if (e.Cancel)
            {
                MessageBox.Show(this, this.msgToolTip);
            }
        }

        /// <summary>
        /// Snapshots the current control state into a new wrapper before handing it to the base
        /// write path.
        /// </summary>
        public override void WriteConfig()
        {
            base.WriteConfig(GetSMSConfigWrapper());
        }

        /// <summary>
        /// Copies the general flags and text into the controls, then fills destination panels in
        /// index order. The loop stops at the first null entry or at the end of the array. With
        /// three DTOs, panels 1 to 3 are set and panels 4 and 5 keep their earlier contents.
        /// </summary>
        public void SetSMSConfigWrapper(SMSConfigWrapper smsConfigWrapper)
        {
            SMSConfigDTO smsConfigDTO = smsConfigWrapper.SmsConfigDTO;
            csCheckBoxMessageOnErrorFree.Checked = smsConfigDTO.MessageOnErrorFree;
            csCheckBoxErrorRepeat24.Checked = smsConfigDTO.ErrorRepeat24;

            csTextBoxSMSText.Text = smsConfigDTO.SmsText;

            SMSDestinationDTO[] dtos = smsConfigWrapper.get();

            for (int i = 0; i < SMSConfigWrapper.MAX_DESTINATIONS && i < dtos.Length && dtos[i] != null; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            this.csSMSDestinationNestedControl1.setSMSDestinationDTO(dtos[i]);
                            break;
                        }
                    case 1:
                        {
                            this.csSMSDestinationNestedControl2.setSMSDestinationDTO(dtos[i]);
                            break;
                        }
                    case 2:
                        {
                            this.csSMSDestinationNestedControl3.setSMSDestinationDTO(dtos[i]);
                            break;
                        }
                    case 3:
                        {
                            this.csSMSDestinationNestedControl4.setSMSDestinationDTO(dtos[i]);
                            break;
                        }
                    case 4:
                        {
                            this.csSMSDestinationNestedControl5.setSMSDestinationDTO(dtos[i]);
                            break;
                        }
                }

            }
        }

        /// <summary>
        /// Builds a fresh wrapper from the controls. It adds panels 1 to 5 in that order so that
        /// list index i is written to service slot i.
        /// </summary>
        public SMSConfigWrapper GetSMSConfigWrapper()
        {
            SMSConfigWrapper smsConfigWrapper = new SMSConfigWrapper();
            
                SMSConfigDTO smsConfigDTO = new SMSConfigDTO();
                smsConfigDTO.MessageOnErrorFree = csCheckBoxMessageOnErrorFree.Checked;
                smsConfigDTO.ErrorRepeat24 = csCheckBoxErrorRepeat24.Checked;
                smsConfigDTO.SmsText = csTextBoxSMSText.Text;
                smsConfigWrapper.SmsConfigDTO = smsConfigDTO;
            

            smsConfigWrapper.add(csSMSDestinationNestedControl1.getSMSDestinationDTO());
            smsConfigWrapper.add(csSMSDestinationNestedControl2.getSMSDestinationDTO());
            smsConfigWrapper.add(csSMSDestinationNestedControl3.getSMSDestinationDTO());
            smsConfigWrapper.add(csSMSDestinationNestedControl4.getSMSDestinationDTO());
            smsConfigWrapper.add(csSMSDestinationNestedControl5.getSMSDestinationDTO());
            return smsConfigWrapper;
        }


        /// <summary>
        /// Registers backgroundWorker_DoWork as the work routine for both reading and writing.
        /// </summary>
        protected override void InitializeBackgroundWorker()
        {
            base.InitializeBackgroundWorker(backgroundWorker_DoWork);
        }

        /// <summary>
        /// The argument selects the direction. Null means read the config and slots 0 to 4. A
        /// wrapper means write them back. Any error status throws with the service message and
        /// stops the remaining calls. On write, the config and any earlier slots are already stored
        /// by then.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = sender as BackgroundWorker;
            object argument = e.Argument;

            CoCoDTOService.CoCoDTOService dtoService = CoCoDTOServiceFactory.getInstance();
            if (argument == null)
            {
                // read
                SMSConfigWrapper wrapper = new SMSConfigWrapper();
                SMSConfigDTO smsConfigDTO = null;
                ServiceStatus status = dtoService.getSMSConfigDTO(out smsConfigDTO);
                if (status.Error)
                {
                    throw new Exception(status.ErrorMsg);
                }
                wrapper.SmsConfigDTO = smsConfigDTO;

                for (int i = 0; i < SMSConfigWrapper.MAX_DESTINATIONS; i++)
                {
                    SMSDestinationDTO dto = null;
                    status = dtoService.getSMSDestinationDTO(out dto, i);
                    if (status.Error)
                    {
                        throw new Exception(status.ErrorMsg);
                    }
                    wrapper.add(dto);
                }
                e.Result = wrapper;
            }
            else
            {
                // write
                SMSConfigWrapper wrapper = (SMSConfigWrapper)argument;
                SMSConfigDTO smsConfigDTO = wrapper.SmsConfigDTO;
                ServiceStatus status = dtoService.setSMSConfigDTO(smsConfigDTO);
                if (status.Error)
                {
                    throw new Exception(status.ErrorMsg);
                }

                SMSDestinationDTO[] dtos = wrapper.get();
                for (int i = 0; i < dtos.Length && i < SMSConfigWrapper.MAX_DESTINATIONS; i++)
                {
                    
                    status = dtoService.setSMSDestinationDTO(dtos[i], i);
                    if (status.Error)
                    {
                        throw new Exception(status.ErrorMsg);
                    }
                }
                e.Result = null;
            }

            // Cancellation is checked only after all service calls have finished. The completion
            // signal is set only when the work was not cancelled.
            if (bgWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                asyncOpsAreDone.Set();
            }
        }

        /// <summary>
        /// Expects the wrapper produced by the read branch and pushes it into the controls.
        /// </summary>
        protected override void SetResult(object result)
        {
            SetSMSConfigWrapper((SMSConfigWrapper) result);
        }
    }
}
