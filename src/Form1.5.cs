using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Microsoft.Win32;
using WindowsFormsApplication3.Properties;


namespace WindowsFormsApplication3
{
    public partial class Form1 : Form
    {
        #region DLL_IMPORT
        /// <summary>
        /// Sequential layout with ANSI (LPStr) strings; the field order and string type must match
        /// the native structure this class is marshalled to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DOC_INFO_1
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }
        #endregion

        private delegate void Delegate_RcvDataToTextBox(string data);
    }
}
