/*
 * DDXInfo holds six integers that together identify a data-exchange item, with value equality and
 * a hash code built from the same fields so that instances can serve as keys. NativeMethods
 * declares the user32 calls that the control wrappers use on their window handles, sending
 * messages through the ANSI SendMessageA entry point.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PrireVan
{
    public partial class DDXBase
    {
        public class DDXInfo
        {
            public int Address;
            public int Module;
            public int Page;
            public int HzkrNr;
            public int BusKennung;
            public int Reserved;

            public DDXInfo()
            {
                // Every field defaults to -1 except Module, which is 255, so any two
                // default-constructed instances compare equal.
                Address = -1;
                Module = 255;
                Page = -1;
                HzkrNr = -1;
                BusKennung = -1;
                Reserved = -1;
            }

            /// <summary>
            /// buskennung comes before hzkrnr in the parameter list even though the fields are
            /// declared the other way round; Reserved is always set to -1.
            /// </summary>
            public DDXInfo(int address, ModuleType module, int page, int buskennung, int hzkrnr)
            {
                Address = address;
                Module = (int)module;
                Page = page;
                HzkrNr = hzkrnr;
                BusKennung = buskennung;
                Reserved = -1;
            }

            public DDXInfo(DDXInfo rDDXInfo)
            {
                Address = rDDXInfo.Address;
                Module = rDDXInfo.Module;
                Page = rDDXInfo.Page;
                HzkrNr = rDDXInfo.HzkrNr;
                BusKennung = rDDXInfo.BusKennung;
                Reserved = rDDXInfo.Reserved;
            }

            public static bool operator ==(DDXInfo left, DDXInfo right)
            {
                // ReferenceEquals covers the case where both sides are null; the casts to object
                // that follow avoid calling this operator recursively.
                if (ReferenceEquals(left, right))
                    return true;
                if ((object)left == null || (object)right == null)
                    return false;
                return left.Address == right.Address
                    && left.Module == right.Module
                    && left.Page == right.Page
                    && left.HzkrNr == right.HzkrNr
                    && left.BusKennung == right.BusKennung
                    && left.Reserved == right.Reserved;
            }

            public static bool operator !=(DDXInfo left, DDXInfo right)
            {
                return !(left == right);
            }

            public override bool Equals(object obj)
            {
                // as yields null for any object that is not a DDXInfo, so Equals returns false for
                // other types.
                return this == (obj as DDXInfo);
            }

            public override int GetHashCode()
            {
                // Every field mixed in here is also compared by ==, so equal instances always get
                // equal hash codes, even though the shifted fields overlap in bits.
                return Address ^ (Module << 8) ^ (Page << 16) ^ (HzkrNr << 20) ^ (BusKennung << 24) ^ Reserved;
            }
        }
    }

    internal static class NativeMethods
    {
        /// <summary>
        /// Overload for numeric wParam and lParam values; the return value is widened through
        /// ToInt64 by callers before casting.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Marshals lParam as a pointer to an ANSI character buffer, as DTM_SETFORMATA expects.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        /// <summary>
        /// The Win32 BOOL result is marshalled to a managed bool.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetParent(IntPtr hWnd);
    }
}
