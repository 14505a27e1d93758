/*
 * Declares managed mirrors of native COM and Windows media constants, structs and one interface so
 * they can be passed to and from unmanaged code. The enums carry fixed numeric values that native
 * calls read directly, so renumbering any member changes what native code receives. The structs
 * rely on sequential field layout to match native memory, and the interface relies on method order
 * to match native slots.
 */
namespace DSLab
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members are single bits and can be combined, for example FlipHorizontal | FlipVertical gives
    /// 0x3 to flip both ways.
    /// </summary>
    [Flags]
    [ComVisible(false)]
    public enum VideoControlFlags {

        VideoControlFlag_FlipHorizontal = 0x00000001,
        VideoControlFlag_FlipVertical = 0x00000002,
        VideoControlFlag_ExternalTriggerEnable = 0x00000004,
        VideoControlFlag_Trigger = 0x00000008,
    }

    [Flags]
    [ComVisible(false)]
    public enum VideoProcAmpFlags {
        Auto = 0x0001,
        Manual = 0x0002,
    }

    /// <summary>
    /// The runtime maps methods to native slots in declaration order, so reordering or inserting a
    /// method makes calls land on the wrong native function.
    /// </summary>
    [ComVisible(true)]
    [Guid("96406BDC-2B2B-11d3-B36B-00C04F6108FF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IWMStreamConfig {

        int GetStreamType(out Guid pguidStreamType);

        int GetStreamNumber(out UInt16 pwStreamNum);

        int SetStreamNumber([In] UInt16 wStreamNum);

        /// <summary>
        /// The name length is passed in and read back through the same reference parameter.
        /// </summary>
        int GetStreamName([MarshalAs(UnmanagedType.LPWStr)] out string  pwszStreamName, [In, Out] ref UInt16 pcchStreamName);

        int SetStreamName([In, MarshalAs(UnmanagedType.LPWStr)] string pwszStreamName);

        int GetConnectionName([MarshalAs(UnmanagedType.LPWStr)] out string pwszInputName, [In, Out] ref UInt16 pcchInputName);

        int SetConnectionName([In, MarshalAs(UnmanagedType.LPWStr)] string pwszInputName);

        int GetBitrate(out UInt32 pdwBitrate);

        int SetBitrate([In] UInt32 pdwBitrate);

        int GetBufferWindow(out UInt32 pmsBufferWindow);

        int SetBufferWindow([In] UInt32 msBufferWindow);
    }

    /// <summary>
    /// Numbering starts at 1 rather than 0.
    /// </summary>
    public enum _AM_ASFWRITERCONFIG_PARAM {
        AM_CONFIGASFWRITER_PARAM_AUTOINDEX = 0x1,
        /// <summary>
        /// Implicit values follow on from AUTOINDEX, so MULTIPASS is 2 and DONTCOMPRESS is 3.
        /// Inserting a member here would shift the values passed to native code.
        /// </summary>
        AM_CONFIGASFWRITER_PARAM_MULTIPASS,
        AM_CONFIGASFWRITER_PARAM_DONTCOMPRESS
    }

    /// <summary>
    /// STGC_DEFAULT is zero, so it adds nothing when combined with another flag.
    /// </summary>
    [Flags]
    public enum STGC {
        STGC_DEFAULT = 0,
        STGC_OVERWRITE = 0x00000001,
        STGC_ONLYIFCURRENT = 0x00000002,
        STGC_DANGEROUSLYCOMMITMERELYTODISKCACHE = 0x00000004,
        STGC_CONSOLIDATE = 0x00000008,
    }
    [Flags]
    public enum STGTY {
        STGTY_STORAGE = 1,
        STGTY_STREAM = 2,
        STGTY_LOCKBYTES = 3,
        STGTY_PROPERTY = 4,
    }

    [Flags]
    public enum STGMOVE {
        STGMOVE_MOVE = 0,
        STGMOVE_COPY = 0x00000001,
    }

    [Flags]
    public enum STGFMT {
        STGFMT_STORAGE = 0,
        STGFMT_FILE = 3,
        STGFMT_ANY = 4,
        STGFMT_DOCFILE = 5,
    }

    [Flags]
    public enum LOCKTYPE {
        LOCK_WRITE = 0x00000001,
        LOCK_EXCLUSIVE = 0x00000002,
        LOCK_ONLYONCE = 0x00000004,
    }

    /// <summary>
    /// Input is 0 and output is 1; these values go to native code unchanged.
    /// </summary>
    [ComVisible(false)]
    public enum PIN_DIRECTION {
        PINDIR_INPUT = 0,
        PINDIR_OUTPUT = 1,
    }
       [Flags]
    public enum PROPSETFLAG
    {
        PROPSETFLAG_DEFAULT        = 0x00000000,
        PROPSETFLAG_NONSIMPLE      = 0x00000001,
        PROPSETFLAG_ANSI           = 0x00000002,
        PROPSETFLAG_UNBUFFERED     = 0x00000004,
        PROPSETFLAG_CASE_SENSITIVE = 0x00000008,
    }

    [Flags]
    public enum STATFLAG {
        STATFLAG_DEFAULT = 0,
        STATFLAG_NONAME = 0x00000001,
    }
    [Flags]
    public enum STREAM_SEEK {
        STREAM_SEEK_SET = 0,
        STREAM_SEEK_CUR = 1,
        STREAM_SEEK_END = 2,
    }

    /// <summary>
    /// The two ints total 8 bytes, so Pack = 8 adds no padding.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [ComVisible(false)]

    public struct SIZE {
        public int cx;
        public int cy;
    }
    /// <summary>
    /// Fields are edges, not sizes, so width is Right minus Left; for example, Left 10 and Right
    /// 110 give 100.
    /// </summary>
    [ComVisible(false)]
    public struct RECT {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    [Flags]
    [ComVisible(false)]
    public enum VMR9AlphaBitmapFlags {

        VMR9AlphaBitmap_Disable     = 0x00000001,
        VMR9AlphaBitmap_hDC         = 0x00000002,
        VMR9AlphaBitmap_EntireDDS   = 0x00000004,
        VMR9AlphaBitmap_SrcColorKey = 0x00000008,
        VMR9AlphaBitmap_SrcRect     = 0x00000010,
        VMR9AlphaBitmap_FilterMode  = 0x00000020,
    }
    /// <summary>
    /// The major version sits in the upper 16 bits, so 0x00090000 shifted right by 16 gives 9.
    /// </summary>
    public enum WMT_VERSION {
        WMT_VER_4_0 = 0x00040000,
        WMT_VER_7_0 = 0x00070000,
        WMT_VER_8_0 = 0x00080000,
        WMT_VER_9_0 = 0x00090000,
    }

    /// <summary>
    /// bFixedSizeSamples and bTemporalCompression are 4-byte ints so they match a native BOOL, and
    /// pbFormat points to a block of cbFormat bytes.
    /// </summary>
    [ComVisible(false)]
    public struct WM_MEDIA_TYPE {
        public Guid majortype;
        public Guid subtype;
        public int bFixedSizeSamples;
        public int bTemporalCompression;
        public uint lSampleSize;
        public Guid formattype;
        public IntPtr pUnk;
        public uint cbFormat;
        public IntPtr pbFormat;
    }
}
