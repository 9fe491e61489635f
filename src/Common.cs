/*
 * Shared definitions for the form and the vendor USB library: a buffer-size constant, status
 * codes, and sequential structs that GetVendorReq marshals to unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication3
{
    static class Constants
    {
        /// <summary>
        /// Size of RECEIVE_DATA.ucData as marshalled; GetVendorReq allocates the managed array at
        /// this size too.
        /// </summary>
        public const int ARRAY_SIZE = 256;
    }

    public enum MOTOROLA_S_STATUS
    {
        WAIT_STARTMARK = 0,
        WAIT_RECORDTYPE,
        WAIT_CODENUM,
        WAIT_LOADADDRESS,
        WAIT_DATA,
        WAIT_CHECKSUM,
        WAIT_REM
    }

    /// <summary>
    /// The library returns these as uint, and callers compare against DLSTATUS_SUCCESS, which is 0.
    /// </summary>
    public enum DLOAD_STATUS
    {
        DLSTATUS_SUCCESS = 0,
        DLSTATUS_DLOAD_ERROR,
        DLSTATUS_DRIVER_ERROR,
        DLSTATUS_PARAMETER_ERROR,
        DLSTATUS_FILE_NOT_FOUND,
        DLSTATUS_INVALID_DATA,
        DLSTATUS_SAME_VERSION,
        DLSTATUS_NOT_SAME_VERSION,
        DLSTATUS_PRINTER_OFFLINE,
        DLSTATUS_FORCE_ENDED
    }

    /// <summary>
    /// Marshalled size is 10: a 2-byte length, seven bytes, then one padding byte to reach 2-byte
    /// alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct VENDOR_COMMAND
    {
        public UInt16 unitLength;

        public Byte ucRequest;
        public Byte ucwValueH;
        public Byte ucwValueL;
        public Byte ucwIndexH;
        public Byte ucwIndexL;
        public Byte ucwLengthH;
        public Byte ucwLengthL;
    };

    /// <summary>
    /// Marshalled size is 264: length at 0, flag at 2, padding, ulDataLength at 4, then 256 data
    /// bytes at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RECEIVE_DATA
    {
        public UInt16 unitLength;
        /// <summary>
        /// Zero makes GetVendorReq discard the reply.
        /// </summary>
        public Byte bDataValid;
        public UInt32 ulDataLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.ARRAY_SIZE)]
        public Byte[] ucData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FontCheck
    {
        public Int32 cmd_p;
        public Int32 wide_byte;
        public Int32 wide_dot;
        public Int32 height_byte;
        public Int32 height_dot;
        public Int32 data_size;

    }
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct Model_Definition
    {
        public bool SelOtherModel;
        public bool SelFMP;
        public bool SelPMU;
        public bool SelWSL62H;
        public bool SelWSL638;
        public bool SelFMPNew;
    }

    public struct VersionInfo
    {
        public String sInfModel;
        public String sInfBVer;
        public String sInfMVer;
    };
}
