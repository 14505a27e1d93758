namespace DSLab.Core
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// libc calls through which the video devices are queried. Mono's "__Internal" looks them up in
    /// the process's global symbol scope, as the dynamic linker does for OpenCV, so a library
    /// preloaded into the process answers them too ("libc" would bind to libc's own symbols).
    /// </summary>
    public static class NativeMethods
    {
        public const int O_RDWR = 2;

        /// <summary>
        /// _IOR('V', 0, struct v4l2_capability): the struct is 104 bytes.
        /// </summary>
        public const uint VIDIOC_QUERYCAP = 0x80685600;

        [DllImport("__Internal", SetLastError = true)]
        public static extern int open([MarshalAs(UnmanagedType.LPStr)] string path, int flags);

        [DllImport("__Internal", SetLastError = true)]
        public static extern int ioctl(int fd, UIntPtr request, ref V4L2Capability capability);

        [DllImport("__Internal")]
        public static extern int close(int fd);
    }

    /// <summary>
    /// struct v4l2_capability. Field order and sizes follow the kernel header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V4L2Capability
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] driver;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] card;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] bus_info;
        public uint version;
        public uint capabilities;
        public uint device_caps;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public uint[] reserved;
    }
}
