/*
 * Reports design mode when LicenseManager is in design-time usage or when the current process is
 * named "devenv"; either condition alone returns true.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace CSGUIControls
{
    public class ControlUtil
    {
        public static bool DesignMode
        {
            get
            {
                return LicenseManager.UsageMode == LicenseUsageMode.Designtime
                    || Process.GetCurrentProcess().ProcessName == "devenv";
            }
        }
    }
}
