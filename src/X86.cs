/*
 * Entry points of the 32-bit vendor DLL, used when IntPtr.Size is not 8. Status codes come back as
 * uint, and FclTP_GetVendorCommand_B has no X64 counterpart.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication3
{
    class X86
    {
        [DllImport("FTPCtrl.DLL", SetLastError = true)]
        public static extern uint FclTP_Search_USB();

        [DllImport("FTPCtrl.DLL", SetLastError = true)]
        public static extern uint FclTP_GetVendorCommand(IntPtr VENDORCMD, IntPtr pRcvData);

        [DllImport("FTPCtrl.DLL", SetLastError = true)]
        public static extern uint FclTP_GetVendorCommand_B(IntPtr VENDORCMD, IntPtr pRcvData);
    }
}
