/*
 * Wraps a list control for data exchange: it supplies its dialog id, parent and itself, matches
 * window enabling to the base enable logic, and keeps a cell count that starts a redraw reset when
 * it changes.
 */
namespace PrireVan
{
    public partial class CCSListCtrl : DDX_ListCtrl
    {
        public class DDXToRefreshCount : DDXToInt<int>
        {
            private CCSControl control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            public override void DoDataExchange(CDataExchange pDX)
            {
            }
        }

        private int cellCount_;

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

        public void SetCellCount(int count)
        {
            // Only a real change resets auto-draw; calling with 5 twice in a row resets once.
            if (cellCount_ != count)
            {
                cellCount_ = count;
                ResetAutoDraw();
            }
        }

        public override bool Enable(bool bEnable, CCSControl.EnableContext context)
        {
            // The base works out the logical state from the context, and the window is enabled or
            // disabled to match it.
            bool enabled = base.Enable(bEnable, context);
            EnableWindow(enabled);
            return enabled;
        }
    }

}
