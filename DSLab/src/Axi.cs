namespace DSLab
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using DSLab.Core;

    /// <summary>
    /// One device of a category, as the filter enumeration reports it.
    /// </summary>
    public class CxFilterInfo
    {
        public string Name { get; set; }
    }

    public static class Axi
    {
        /// <summary>
        /// Lists the video capture devices in the order in which OpenCV's VideoCapture(index)
        /// opens them, so an index into the list is the camera's index. The devices are V4L2's:
        /// /dev/video0, 1, … are opened in turn until one is missing, and each name is the card
        /// field of VIDIOC_QUERYCAP. The category is the video input device category, the only one
        /// this platform has devices for.
        /// </summary>
        public static List<CxFilterInfo> GetFilterList(Guid category)
        {
            List<CxFilterInfo> result = new List<CxFilterInfo>();
            for (int index = 0; ; index++)
            {
                int fd = NativeMethods.open("/dev/video" + index, NativeMethods.O_RDWR);
                if (fd < 0)
                {
                    break;
                }
                V4L2Capability capability = new V4L2Capability();
                string name = "";
                if (NativeMethods.ioctl(fd, new UIntPtr(NativeMethods.VIDIOC_QUERYCAP), ref capability) == 0)
                {
                    int length = Array.IndexOf(capability.card, (byte)0);
                    name = Encoding.UTF8.GetString(capability.card, 0, length < 0 ? capability.card.Length : length);
                }
                NativeMethods.close(fd);
                result.Add(new CxFilterInfo() { Name = name });
            }
            return result;
        }
    }
}
