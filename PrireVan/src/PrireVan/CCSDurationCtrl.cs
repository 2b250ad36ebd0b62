/*
 * Duration control built on the date-time base; besides the id, parent and self accessors, it sets
 * its range and step by writing 32-bit integer (VT_I4) properties through SetProperty.
 */
using System.Runtime.InteropServices;

namespace PrireVan
{
    public class CCSDurationCtrl : DDX_DateTimeCtrl
    {
        #region subclass: DDXToInt
        public class DDXToInt : DDXBase
        {
            private CCSDurationCtrl control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }
        }
        #endregion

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

        /// <summary>
        /// Writes the lower bound, upper bound and step in that order, and sets the fourth property
        /// to zero on every call.
        /// </summary>
        public void SetDoubleLimits(int lowerRangeSec, int upperRangeSec, int stepSize)
        {
            SetProperty(8, (short)VarEnum.VT_I4, lowerRangeSec);
            SetProperty(7, (short)VarEnum.VT_I4, upperRangeSec);
            SetProperty(10, (short)VarEnum.VT_I4, stepSize);
            SetProperty(11, (short)VarEnum.VT_I4, 0);
        }

        /// <summary>
        /// Makes the same four writes with the range fixed at 0 through int.MaxValue, so the caller
        /// only chooses the step.
        /// </summary>
        public void SetDoubleLimits(int stepSize)
        {
            SetProperty(8, (short)VarEnum.VT_I4, 0);
            SetProperty(7, (short)VarEnum.VT_I4, int.MaxValue);
            SetProperty(10, (short)VarEnum.VT_I4, stepSize);
            SetProperty(11, (short)VarEnum.VT_I4, 0);
        }
    }
}
