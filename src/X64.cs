/*
 * Entry points of the 64-bit vendor DLL, chosen when IntPtr.Size is 8; each returns a DLOAD_STATUS
 * code as uint.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication3
{
    class X64
    {
        [DllImport("FTPCtrl_x64.DLL", SetLastError = true)]
        public static extern uint FclTP_Search_USB();

        [DllImport("FTPCtrl_x64.DLL", SetLastError = true)]
        public static extern uint FclTP_GetVendorCommand(IntPtr VENDORCMD,IntPtr pRcvData);
    }
}
