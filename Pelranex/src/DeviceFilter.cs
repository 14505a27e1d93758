/*
 * Returns the index of the first filter in the GUID's category list whose name matches one of two
 * fixed names, or -1 when none matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DSLab;

namespace Pelranex
{
    class DeviceFilter
    {
        public static Int32 GetDeviceNumber()
        {
            List<CxFilterInfo> filterlist = DSLab.Axi.GetFilterList(new Guid("{860BB310-5D01-11d0-BD3B-00A0C911CE86}"));
            for (Int32 i = 0; i < filterlist.Count; ++i)
            {
                // Trimming and upper-casing let the match ignore padding and letter case.
                String name = filterlist[i].Name.Trim().ToUpper();
                if (name == "CAPIMOS3.0") return i;
                else if (name == "STC-S133UVC") return i;
            }
            return -1;
        }
    }
}
