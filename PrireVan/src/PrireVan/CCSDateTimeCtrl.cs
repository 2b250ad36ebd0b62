/*
 * Wraps a date-time picker for data exchange: it reports its dialog id, its parent window and
 * itself, matches window enabling to the base enable logic, and remembers the last display format
 * it applied.
 */
using System;

namespace PrireVan
{
    public class CCSDateTimeCtrl : DDX_DateTimeCtrl
    {
        private const uint DTM_SETFORMATA = 0x1005;

        public class DDXToInt : DDXBase
        {
            private CCSDateTimeCtrl control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }
        }

        private string format_;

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

        public void SetDateTime(CTime time)
        {
            SetTime(time);
        }

        public override bool Enable(bool bEnable, CCSControl.EnableContext context)
        {
            bool enabled = base.Enable(bEnable, context);
            EnableWindow(enabled);
            return enabled;
        }

        int SetFormat(string format)
        {
            // format_ is stored before the message is sent, so it holds the requested format even
            // if the control rejects it; DTM_SETFORMATA takes an ANSI string, which the string
            // overload of SendMessage supplies.
            format_ = format;
            return (int)NativeMethods.SendMessage(m_hWnd, DTM_SETFORMATA, IntPtr.Zero, format).ToInt64();
        }
    }
}
