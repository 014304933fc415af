// Stand-in for Windows' disc-burning service (IMAPI2) and one recorder, compiled instead of the COM
// classes of src/IMAPI2/Interop/Coclasses.cs when not building on Windows. The recorder's disc is the
// file disc.iso beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace IMAPI2.Interop
{
    /// <summary>The disc master: the unique ids of the recorders, one unless a test empties the list.</summary>
    public class MsftDiscMaster2 : IDiscMaster2
    {
        public static List<string> Recorders = new List<string> { "disc.iso" };

        public string this[int index] => Recorders[index];

        public int Count => Recorders.Count;
    }

    /// <summary>A recorder whose disc is the file named by its unique id, beside the program.</summary>
    public class MsftDiscRecorder2 : IDiscRecorder2
    {
        internal string Disc;

        public void InitializeDiscRecorder(string recorderUniqueId)
        {
            Disc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, recorderUniqueId);
        }

        public string VendorId => "Stand-in";

        public string ProductId => "Image recorder";
    }
}
