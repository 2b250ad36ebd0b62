/*
 * Numeric edit control that validates against CNumericalValidate, whose bounds and step are stored
 * in thousandths, and can take its bounds from other edits tracked as lower and upper limits. When
 * the shared static mode is nonzero, each pre-translated message is forwarded to an on-screen
 * keypad window. Typed characters reach the parent as a notification unless the edit is read-only.
 * The nested converter classes split a value into high and low parts, and CNumericalValidate
 * checks and snaps values against its integer range and step.
 */
using System;

namespace PrireVan
{
    public partial class CCSNumEdit : CXrNumericEdit
    {
        private const uint ES_READONLY = 0x0800;
        private const uint WM_USER = 0x0400;

        /// <summary>
        /// Predicate that is true when a value is at or below limit_; maxValue_ is kept separately
        /// and only returned by GetMaxValue.
        /// </summary>
        public class IsEqualOrLess
        {
            private double limit_;
            private double maxValue_;

            public bool Invoke(double value)
            {
                return value <= limit_;
            }

            public double GetMaxValue()
            {
                return maxValue_;
            }
        }

        /// <summary>
        /// Static, so SetMode changes keypad behaviour for every instance at once.
        /// </summary>
        static int mMode;

        private CWnd keypad_;
        private CNumericalValidate validate_;
        private CCSNumEdit trackLowerLimit_;
        private CCSNumEdit trackUpperLimit_;

        public override int GetControlId()
        {
            return GetDlgCtrlID();
        }

        public override CWnd GetParentPtr()
        {
            return CWnd.FromHandle(NativeMethods.GetParent(m_hWnd));
        }

        public override CWnd GetControl()
        {
            return this;
        }

        protected void OnSetFocus(CWnd pNewWnd)
        {
            // Limits are recomputed each time focus arrives, so bounds taken from tracked edits
            // reflect their current values.
            Default();
            UpdateLimits();
        }

        protected void OnChar(uint nChar, uint nRepCnt, uint nFlags)
        {
            // For a read-only edit, keystrokes get default handling only and skip numeric
            // processing and the parent notification.
            if ((GetStyle() & ES_READONLY) == ES_READONLY)
            {
                Default();
            }
            else
            {
                base.OnChar(nChar, nRepCnt, nFlags);
                NotifyParent(CWnd.FromHandle(NativeMethods.GetParent(m_hWnd)));
            }
        }

        public static void SetMode(int mode)
        {
            mMode = mode;
        }

        public override bool PreTranslateMessage(IntPtr pMsg)
        {
            if (mMode != 0)
            {
                // keypad_ is used without a null check here, so it has to exist whenever the mode
                // is nonzero; the message pointer travels as lParam of WM_USER + 7, and base
                // processing still runs afterwards.
                ShowKeypad();
                NativeMethods.SendMessage(keypad_.m_hWnd, WM_USER + 7, IntPtr.Zero, pMsg);
            }
            return base.PreTranslateMessage(pMsg);
        }

        public void SetTrackLowerLimit(CCSNumEdit trackLowerLimit)
        {
            trackLowerLimit_ = trackLowerLimit;
            // The new tracking source takes effect right away instead of waiting for the next
            // focus.
            UpdateLimits();
        }

        public void SetTrackUpperLimit(CCSNumEdit trackUpperLimit)
        {
            trackUpperLimit_ = trackUpperLimit;
            UpdateLimits();
        }

        public void SetLowerLimit(double limit)
        {
            // Upper and Step are stored in thousandths and divided back into units before Set is
            // called, so an Upper of 5000 is passed as 5.0.
            validate_.Set(limit, validate_.Upper / 1000d, validate_.Step / 1000d);
            UpdateValue(true);
        }

        public void SetLimits(double lower, double upper)
        {
            validate_.Set(lower, validate_.Upper / 1000d, validate_.Step / 1000d);
            // The second Set reads back the lower bound that the first one just stored and
            // converts it to units, so both new bounds end up in place.
            validate_.Set(validate_.Lower / 1000d, upper, validate_.Step / 1000d);
            UpdateValue(true);
        }

        bool CheckNumericValidate(string s)
        {
            // An empty string passes, and digits, decimalPoint_ and negativeSign_ are accepted in
            // any position and count: "-1.5" passes, "1e3" fails.
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                bool isDigit = c >= '0' && c <= '9';
                if (!isDigit && c != decimalPoint_ && c != negativeSign_)
                    return false;
            }
            return true;
        }

        public class SimpleConverter
        {
            public void Convert(double value, out double low, out double high)
            {
                // Splits the value into whole multiples of 65536 and a remainder: 131077 gives
                // high 2 and low 5.
                double scaled = value / 65536d;
                high = (int)scaled;
                low = (scaled - high) * 65536d;
            }
        }

        public class KSUnsignedConverter
        {
            private double invalidValue_;
            private int divisor_;

            public void Convert(double value, out double low, out double high)
            {
                // The configured invalid value maps to 32768 for both parts; any other value is
                // split by divisor_, so 1234 with a divisor of 100 gives high 12 and low about 34.
                if (invalidValue_ == value)
                {
                    low = 32768d;
                    high = 32768d;
                }
                else
                {
                    double whole = (int)(value / divisor_);
                    high = whole;
                    low = (value / divisor_ - whole) * divisor_;
                }
            }
        }

        public class DDXToDouble : DDX_Double
        {
            private CCSNumEdit control_;
            private bool isCorrect_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            /// <summary>
            /// Returns the stored isCorrect_ flag as it stands; nothing shown here sets it.
            /// </summary>
            public bool IsCorrect()
            {
                return isCorrect_;
            }
        }

        public class DDXOneOfMany : DDXToInt<int>
        {
            private CCSNumEdit control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            public override void DoDataExchange(CDataExchange pDX)
            {
            }
        }

        public class DDXManyToDouble : DDX_Double
        {
            private CCSNumEdit control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }
        }
    }

    public partial class CNumericalValidate
    {
        public int Lower;
        public int Upper;
        public int Step;

        /// <summary>
        /// The value is rounded to thousandths and checked against the range, then the steps Lower,
        /// Lower+Step and so on are walked until one matches exactly. With Lower 0, Upper 1000 and
        /// Step 250, 0.5 becomes 500 and matches on the third step, while 0.3 becomes 300, passes
        /// 250 and fails at 500.
        /// </summary>
        public bool IsValid(double value)
        {
            int scaled = Round(value * 1000d);
            if (scaled < Lower || scaled > Upper)
                return false;

            double scaledValue = scaled;
            for (double current = Lower; current <= Upper; current += Step)
            {
                if (!(scaledValue >= current))
                    return false;
                if (current == scaledValue)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A value inside the range moves up to the next step at or above it, so with Lower 0 and
        /// Step 250, 0.3 becomes 300 and then 500, and 0.5 is returned; a value outside the range
        /// returns Lower.
        /// </summary>
        public double Adjust(double value)
        {
            int scaled = Round(value * 1000d);
            if (scaled >= Lower && scaled <= Upper)
            {
                double current = Lower;
                while (current < scaled)
                    current += Step;
                return current / 1000d;
            }
            return Lower / 1000d;
        }
    }
}
