/*
 * Wraps a Win32 combo box so callers pick and read entries by the integer item data attached to
 * each entry, not by list position, sending CB_ messages straight to the control's handle.
 * GetCurSelId reads the selected position and then that entry's data, while SetCurSelId goes the
 * other way through a linear search over the entries. The readOnly_ flag changes enabling in two
 * places: Enable keeps the whole window disabled, and OnEnable turns the inner edit window back on
 * but marks it read-only.
 */
using System;
using System.Collections.Generic;

namespace PrireVan
{
    public class CCSComboBox : DDX_ComboBox
    {
        private const uint CB_GETCOUNT = 0x146;
        private const uint CB_GETCURSEL = 0x147;
        private const uint CB_RESETCONTENT = 0x14B;
        private const uint CB_SETCURSEL = 0x14E;
        private const uint CB_GETITEMDATA = 0x150;
        private const uint EM_SETREADONLY = 0xCF;
        private const uint GW_CHILD = 5;

        /// <summary>
        /// Keeps a value for each string resource id; ResetStringItemHelper writes int.MinValue
        /// instead of removing the key, so the id stays in the map after a reset.
        /// </summary>
        public class DDXToInt : DDXBase
        {
            private CCSComboBox control_;
            private readonly Dictionary<int, int> stringItems_ = new Dictionary<int, int>();

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            void AddStringItemHelper(int stringID, int value)
            {
                stringItems_[stringID] = value;
            }

            void ResetStringItemHelper(int stringID)
            {
                stringItems_[stringID] = int.MinValue;
            }
        }

        private bool readOnly_;

        public int GetCurSelId()
        {
            int index = (int)NativeMethods.SendMessage(m_hWnd, CB_GETCURSEL, IntPtr.Zero, IntPtr.Zero).ToInt64();
            // CB_GETCURSEL returns -1 when nothing is selected, and that -1 is returned here
            // without asking for item data.
            if (index == -1)
                return -1;
            return (int)NativeMethods.SendMessage(m_hWnd, CB_GETITEMDATA, (IntPtr)index, IntPtr.Zero).ToInt64();
        }

        public void SetCurSelId(int id)
        {
            // When no entry carries the id, index is -1, and CB_SETCURSEL with -1 clears the
            // current selection.
            int index = SelectComboControlId(id);
            NativeMethods.SendMessage(m_hWnd, CB_SETCURSEL, (IntPtr)index, IntPtr.Zero);
        }

        public void ResetItems()
        {
            NativeMethods.SendMessage(m_hWnd, CB_RESETCONTENT, IntPtr.Zero, IntPtr.Zero);
        }

        public override bool Enable(bool bEnable, CCSControl.EnableContext context)
        {
            bool enabled = base.Enable(bEnable, context);
            // readOnly_ overrides the base result for the window only: the window stays disabled,
            // but the logical state from the base is still returned to the caller.
            if (readOnly_)
                EnableWindow(false);
            else
                EnableWindow(enabled);
            return enabled;
        }

        private int SelectComboControlId(int id)
        {
            int index = 0;
            // Compares each entry's data with id and returns the first matching position; for
            // entries with data 10, 20 and 30, an id of 20 returns 1.
            while (index <= (int)NativeMethods.SendMessage(m_hWnd, CB_GETCOUNT, IntPtr.Zero, IntPtr.Zero).ToInt64())
            {
                if ((int)NativeMethods.SendMessage(m_hWnd, CB_GETITEMDATA, (IntPtr)index, IntPtr.Zero).ToInt64() == id)
                    return index;
                index++;
            }
            return -1;
        }

        protected void OnEnable(int bEnable)
        {
            // Default handling runs first, so the read-only steps below are applied after the
            // standard enable processing.
            Default();
            if (readOnly_)
            {
                // GW_CHILD returns the first child window of the combo box, the edit part of an
                // editable combo.
                CWnd edit = CWnd.FromHandle(NativeMethods.GetWindow(m_hWnd, GW_CHILD));
                if (edit != null && NativeMethods.IsWindow(edit.m_hWnd))
                {
                    edit.EnableWindow(true);
                    // EM_SETREADONLY with wParam 1 leaves the text visible and selectable but not
                    // editable, which is why the edit window is enabled first.
                    NativeMethods.SendMessage(edit.m_hWnd, EM_SETREADONLY, (IntPtr)1, IntPtr.Zero);
                }
            }
        }
    }
}
