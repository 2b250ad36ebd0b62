using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSGUIControls
{
    //Control that only allows numeric input. Effectively creates a NumericUpDown control
    //without the spin button. Inherits from TextBox.
    public class CSNumericTextBox : TextBox, IModifiedControl
    {
        /// <summary>
        /// Unknown is used when reading the clipboard throws. Accepted also travels in
        /// PasteEventArgs, but only the other values raise PasteRejected.
        /// </summary>
        public enum PasteRejectReasons
        {
            //Reasons to reject a cut/copy-paste operation.
            Unknown = 0,
            /// <summary>
            /// The clipboard holds no text, or only empty text.
            /// </summary>
            NoData = 1,
            /// <summary>
            /// The clipboard text contains a character char.IsDigit refuses, such as a space, sign
            /// or separator.
            /// </summary>
            InvalidCharacter = 2,
            Accepted = 3
        }

        #region Sub-classed EventArgs Types
        //EventArgs type that reports on key-down event suppression.
        public class KeyRejectedEventArgs : EventArgs
        {
            private Keys m_Key;
            [ReadOnly(true)]
            public Keys Key
            {
                get { return m_Key; }
            }

            public KeyRejectedEventArgs(Keys key)
            {
                m_Key = key;
            }
            public override string ToString()
            {
                return "Rejected Key: " + this.Key.ToString();
            } //ToString
        } //KeyRejectedEventArgs

        //EventArgs type that reports on paste-rejected event suppression.
        public class PasteEventArgs : EventArgs
        {
            private string m_OriginalText;
            private string m_ClipboardText;
            private string m_TextResult;
            private PasteRejectReasons m_RejectReason;
            [ReadOnly(true)]
            public string OriginalText
            {
                get { return this.m_OriginalText; }
            }
            [ReadOnly(true)]
            public string ClipboardText
            {
                get { return this.m_ClipboardText; }
            }
            [ReadOnly(true)]
            public string TextResult
            {
                get { return this.m_TextResult; }
            }
            [ReadOnly(true)]
            public PasteRejectReasons RejectReason
            {
                get { return this.m_RejectReason; }
            }

            /// <summary>
            /// TextResult stays empty unless clipboard text was found. It is what the box would
            /// show after the paste: "1234" with "23" selected and "9" pasted gives "194".
            /// </summary>
            public PasteEventArgs(string originalText, string clipboardText, string textResult, PasteRejectReasons rejectReason)
            {
                this.m_OriginalText = originalText;
                this.m_ClipboardText = clipboardText;
                this.m_TextResult = textResult;
                this.m_RejectReason = rejectReason;
            }

            public override string ToString()
            {
                return "Rejected reason: " + this.RejectReason.ToString();
            } //ToString
        } //PasteEventArgs
        #endregion

        #region Constants
        /// <summary>
        /// This is the Win32 paste message, intercepted in WndProc so that a paste from the context
        /// menu is checked too.
        /// </summary>
        public const int WM_PASTE = 0x302; //Paste Windows message, used for WndProc().
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        //Constructors
        public CSNumericTextBox(System.ComponentModel.IContainer container)
        {
            // This registers the box with the owning container, which disposes it along with
            // itself.
            container.Add(this);
            InitializeComponent();
            //Default center text align.
            this.TextAlign = HorizontalAlignment.Center;
            defaultText = "0";
            this.Text = defaultText;

            // Text is set before these handlers are attached, so the initial "0" does not mark the
            // box modified.
            this.Validating += new CancelEventHandler(this.EditValidating);
            this.TextChanged += new EventHandler(this.privateControlModified);

            // this hides the tooltip when the box is readonly
            this.HandleCreated += new EventHandler(this.CSNumericTextBox_HandleCreated);
        }

        /// <summary>
        /// Only the container constructor attaches this. The shared tooltip is cleared only if
        /// ReadOnly is already true when the handle is created. Changing ReadOnly later leaves it
        /// as it is.
        /// </summary>
        void CSNumericTextBox_HandleCreated(object sender, EventArgs e)
        {
            if (this.ReadOnly)
            {
                CSNumericTextBox.toolTip.SetToolTip(this, null);
            }
        }

        public CSNumericTextBox()
        {
            InitializeComponent();
            //Default center text align.
            this.TextAlign = HorizontalAlignment.Center;
            defaultText = "0";
            this.Text = defaultText;

            this.Validating += new CancelEventHandler(this.EditValidating);
            this.TextChanged += new EventHandler(this.privateControlModified);
        }

        /// <summary>
        /// Cancelling keeps focus here until the value lies within MinValue..MaxValue, both
        /// inclusive. Text that cannot be parsed counts as 0, so with MinValue 1 it is refused.
        /// </summary>
        private void EditValidating(object sender, CancelEventArgs e)
        {
            int val = IntValue;
            if ((val < minValue) || (val > maxValue))
            {
                e.Cancel = true;
                string message = String.Format(CSNumericTextBox.LABEL_TEXT, minValue, maxValue);
                // Only the caption is looked up here. The message format was translated once in
                // the static constructor.
                CSDictionary.Wordbook dict = CSDictionary.Wordbook.getInstance();

                MessageBox.Show(this.Parent, message, dict.GetDictionaryText("Fehler"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //Controlling event(s)
        public event EventHandler ControlChanged;
  

        /// <summary>
        /// This runs on every accepted text change, including ones made by code through Text or
        /// IntValue. Rejected text never gets here, because OnTextChanged skips the base call for
        /// it.
        /// </summary>
        private void privateControlModified(object sender, EventArgs e)
        {
            this.controlModified = true;
            if (this.ControlChanged != null)
            {
                //Controlling event
                this.ControlChanged(this, e);
            }
        }

        //Implement IModifiedControl interface
        private bool controlModified = false; //Implement IModified private field.
        /// <summary>
        /// Only assigning false clears the flag. Assigning true does not raise ControlChanged.
        /// </summary>
        public bool ControlModified
        {
            get
            {
                return this.controlModified;
            }
            set
            {
                this.controlModified = value;
            }
        }

        //Inform the parent form that a KeyDown event was suppressed.
        #region Inform the parent form that a suppression occured.
        [Description("Occurs whenever a KeyDown event is suppressed.")]
        [Category("Behavior")]
        public event EventHandler<KeyRejectedEventArgs> KeyRejected;

        [Description("Occurs whenever a paste attempt is suppressed.")]
        [Category("Behavior")]
        public event EventHandler<PasteEventArgs> PasteRejected;
        #endregion

        // helper filed for the tooltip
        private static readonly string LABEL_TEXT;
        /// <summary>
        /// One ToolTip and one translated format string are shared by every instance. Both are
        /// created once, when the type is first used.
        /// </summary>
        static CSNumericTextBox()
        {
            CSNumericTextBox.toolTip = new ToolTip();
            CSDictionary.Wordbook dict = CSDictionary.Wordbook.getInstance();
            // The whole two-line format is the dictionary key. {0} receives MinValue and {1}
            // MaxValue.
            LABEL_TEXT = dict.GetDictionaryText(
           /*Min*/    "Untere Einstellgrenze:{0}" +
           /*Max*/    "\nObere Einstellgrenze:{1}"
           /**/);
        }
        private static ToolTip toolTip;

        //Provide properties for the max/min values in the numeric box.
        #region Max/Min Properties
        public int MaxValue
        {
            get { return this.maxValue; }
            set
            {
                this.maxValue = value;
                // Setting either bound rebuilds the tooltip; MinValue 1 and MaxValue 10 put 1 and
                // 10 into its two lines. The current text is not rechecked until Validating.
                CSNumericTextBox.toolTip.SetToolTip(this, String.Format(CSNumericTextBox.LABEL_TEXT, this.minValue, this.maxValue));
            }
        }
        /// <summary>
        /// Both bounds start at 0, so until they are set only 0 passes validation.
        /// </summary>
        private int maxValue;

        public int MinValue
        {
            get { return this.minValue; }
            set
            {
                this.minValue = value;
                CSNumericTextBox.toolTip.SetToolTip(this, String.Format(CSNumericTextBox.LABEL_TEXT, this.minValue, this.maxValue));
            }
        }
        private int minValue;
        #endregion

        //Property to allow the system/test to set the value in the control directly.
        public int IntValue
        {
            // int.TryParse leaves 0 on failure, so text beyond the Int32 range, such as
            // "3000000000", reads as 0.
            get
            {
                //try to convert to int if failed return 0
                int val;
                int.TryParse(this.Text, out val);
                return val;
            }
            // A negative value gives a leading '-', which OnTextChanged replaces with DefaultText.
            set { this.Text = value.ToString(); }
        }

        #region Specialize TextBox to limit it to numeric only.
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("0")]
        public string DefaultText
        {
            get
            {
                return defaultText;
            }
            set
            {
                // Text follows the new default only while it still shows the old one. Changing the
                // default from "0" to "5" turns a shown "0" into "5" but leaves "12" alone. Null
                // or empty throws, and the same value does nothing.
                string oldDefaultText = this.defaultText;
                // set the default text
                if (this.defaultText != value)
                {
                    // if the value is valid
                    if (!String.IsNullOrEmpty(value))
                    {
                        // save it as the default text
                        this.defaultText = value;
                        // if the current shown text is the previous default text
                        if (this.Text == oldDefaultText)
                        {
                            // then use the new default text
                            this.Text = this.defaultText;
                        }
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("value", "The default text cannot be empty.");
                    }
                }
            }
        }
        private string defaultText;

        //Override the text property for visibility and default "0" text.
        [DefaultValue("0")]
        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // Visible serialization together with DefaultValue "0" makes the designer write Text
            // only when it differs from "0".
            get { return base.Text; }
            set { base.Text = value; }
        }

        //Override text align so that we can make "Center" default.
        [Category("Appearance")]
        [DefaultValue(typeof(HorizontalAlignment), "Center")]
        public new HorizontalAlignment TextAlign
        {
            // This hides the base property only to attach a designer default. It behaves exactly
            // like the base property.
            get { return base.TextAlign; }
            set { base.TextAlign = value; }
        }

        //Select all the text when the text box gets the focus.
        protected override void OnGotFocus(EventArgs e)
        {
            // Selecting before the base call lets the first digit typed replace the whole value.
            this.SelectAll();
            base.OnGotFocus(e);
        }

        //Allow numeric keys, revert back to a normal TextBox otherwise.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Shift with a digit is excluded because it types a symbol on common layouts. No minus
            // or separator key passes, so only non-negative integers can be typed.
            bool KeepKey = true; //used to flag whether to suppress the keydown event
            //Allow numeric input.
            bool KeyIsAllowedNumeric =
                ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                        || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
                        && (e.Modifiers != Keys.Shift);
            //Allow navigational functions, as well as undo, cut, copy and paste.
            bool KeyIsAllowedMisc =
                ((e.KeyCode == Keys.Z && e.Modifiers == Keys.Control)
                      || (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
                      || (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
                      || (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                      || (e.KeyCode == Keys.Delete)
                      || (e.KeyCode == Keys.Back));
            //Allow arrow keys to navigate through the numbers
            bool KeyIsAllowdArrow =
                ((e.KeyCode == Keys.Up)
                      || (e.KeyCode == Keys.Right)
                      || (e.KeyCode == Keys.Down)
                      || (e.KeyCode == Keys.Left)
                      || (e.KeyCode == Keys.Home)
                      || (e.KeyCode == Keys.End));

            //But allow select all.
            bool KeySelectAll =
                ((e.KeyCode == Keys.A && e.Modifiers == Keys.Control));

            //Check which keys are allowed to modify the text box. 
            if (!(KeyIsAllowedNumeric || KeyIsAllowedMisc || KeyIsAllowdArrow))
            {
                // Ctrl+A is suppressed like any other refused key but performed here. The early
                // return below keeps it out of KeyRejected.
                if (KeySelectAll) this.SelectAll();

                KeepKey = false; //Key is not allowed to modify.
            }

            //Check if the keydown event is to be suppressed.
            if (!KeepKey)
            {
                //Suppress the keydown event.
                e.SuppressKeyPress = true;
                // SuppressKeyPress also stops the following KeyPress, so the character never
                // reaches the box.
                e.Handled = true;
                if (KeySelectAll == true) return;

                //Notify(target) the parent that an event has been rejected.
                OnKeyRejected(new KeyRejectedEventArgs(e.KeyCode));
            }
            else
            {
                //Process(inherit and treat as usual)
                base.OnKeyDown(e);
            }
        } //OnKeyDown

        //If the textbox is emplty, set the default text into the box.
        protected override void OnLostFocus(EventArgs e)
        {
            // DefaultText cannot be empty once set through its property, so this always leaves
            // some text behind.
            if (String.IsNullOrEmpty(this.Text))
            {
                this.Text = this.defaultText;
            }
            base.OnLostFocus(e);
        }

        //Perform our overridden processing on this event.
        protected override void OnTextChanged(EventArgs e)
        {
            // Invalid or empty text is replaced by DefaultText, not by the previous text. Deleting
            // both digits of "42" shows "0" under the initial default.
            bool RollBack = false;
            //If anything goes wrong, revert back to the default text.
            if (String.IsNullOrEmpty(this.Text))
            {
                RollBack = true;
            }
            foreach (char c in this.Text)
            {
                // char.IsDigit accepts any Unicode decimal digit, not just 0-9.
                if (!char.IsDigit(c))
                {
                    RollBack = true;
                    break;
                }
            }

            if (RollBack)
            {
                // This assignment re-enters OnTextChanged, and the chain ends there only because
                // the default consists of digits.
                this.Text = this.defaultText;
                // Selecting everything lets the next keystroke overwrite the restored default.
                SelectAll();
            }
            else
            {
                //Process the event as usual.
                base.OnTextChanged(e);
            }
        }

        //Capture the Paste windows message by WndProc.
        protected override void WndProc(ref Message m)
        {
            //If the message is a Paste msg, we check the validity of the clipboard text. If it's ok,
            //then we let the base class handle the message so that it will inherit normal TextBox
            //functionality. Otherwise, we drop the Paste event and report this to the parent.
            if (m.Msg == WM_PASTE)
            {
                //Validate the paste operation and perform it (by inherit).
                PasteEventArgs e = this.CheckPasteValid();
                //Drop the PASTE message.
                if (e.RejectReason != PasteRejectReasons.Accepted)
                {
                    // Skipping base.WndProc drops the paste, so the text stays unchanged.
                    m.Result = IntPtr.Zero;
                    OnPasteRejected(e);
                }
                else
                {
                    //Process the paste by inherit.
                    //Otherwise, process the command normally (inherit)
                    base.WndProc(ref m);
                }
            }
            else
            {
                //Process the command normally (inherit)
                base.WndProc(ref m);
            }
        }

        //Check if the clipboard text, if inserted, will the maintain the numeric-only format.
        //Only pure numeric paste operations will be allowed.
        private PasteEventArgs CheckPasteValid()
        {
            PasteRejectReasons rejectReason = PasteRejectReasons.Accepted;
            string originalText = this.Text;
            string clipboardText = String.Empty;
            string textResult = String.Empty;

            try
            {
                // Clipboard access can throw, for instance while another process holds the
                // clipboard. Any exception ends as Unknown.
                clipboardText = Clipboard.GetText(TextDataFormat.Text);

                // Only the pasted characters are checked. The resulting value is not compared with
                // MinValue or MaxValue until Validating.
                if (clipboardText.Length > 0)
                {
                    //Get what the text box will be after the paste operation
                    textResult = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, clipboardText);

                    //Check string is only numbers
                    foreach (char c in clipboardText)
                    {
                        if (!char.IsDigit(c))
                        {
                            rejectReason = PasteRejectReasons.InvalidCharacter;
                            break;
                        }
                    }
                }
                else
                {
                    rejectReason = PasteRejectReasons.NoData;
                }
            }
            catch
            {
                rejectReason = PasteRejectReasons.Unknown;
            }

            return new PasteEventArgs(originalText, clipboardText, textResult, rejectReason);
        }

        //Event that is fired to monitor command suppression.
        protected virtual void OnKeyRejected(KeyRejectedEventArgs e)
        {
            if (KeyRejected != null)
            {
                KeyRejected(this, e);
            }
        }
        protected virtual void OnPasteRejected(PasteEventArgs e)
        {
            if (PasteRejected != null)
            {
                PasteRejected(this, e);
            }
        }
        #endregion
    }

}
