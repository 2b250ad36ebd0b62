/*
 * Edit control whose control-colour handler returns the result of default handling unchanged.
 */
using System;

namespace PrireVan
{
    public class CCSEdit : CEdit
    {
        protected IntPtr CtlColor(CDC pDC, uint nCtlColor)
        {
            return Default();
        }
    }
}
