// Stand-in for the data writer and the eraser of Windows' disc-burning service (IMAPI2); their
// disc is the file of the stand-in recorder (disc.iso beside the program).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IMAPI2.Interop
{
    /// <summary>
    /// Writes a stream to the recorder's disc file sector by sector, raising Update as it goes.
    /// </summary>
    public class MsftDiscFormat2Data : IDiscFormat2Data, DiscFormat2Data_Event
    {
        const int Sector = 2048;

        public IDiscRecorder2 Recorder { get; set; }

        public string ClientName { get; set; }

        public event DiscFormat2Data_EventHandler Update;

        public bool IsRecorderSupported(IDiscRecorder2 recorder) => recorder is MsftDiscRecorder2;

        public bool IsCurrentMediaSupported(IDiscRecorder2 recorder) => recorder is MsftDiscRecorder2;

        public void Write(IStream data)
        {
            data.Stat(out System.Runtime.InteropServices.ComTypes.STATSTG stat, 1);
            var progress = new Progress { SectorCount = (int)((stat.cbSize + Sector - 1) / Sector) };
            byte[] buffer = new byte[Sector];
            IntPtr read = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                using (var disc = File.Create(((MsftDiscRecorder2)Recorder).Disc))
                {
                    for (int lba = 0; lba < progress.SectorCount; lba++)
                    {
                        data.Read(buffer, Sector, read);
                        disc.Write(buffer, 0, Marshal.ReadInt32(read));
                        progress.LastWrittenLba = lba + 1;
                        if (lba % 64 == 0 || lba + 1 == progress.SectorCount)
                            Update?.Invoke(this, progress);
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(read);
            }
        }

        class Progress : IDiscFormat2DataEventArgs
        {
            public int StartLba => 0;
            public int SectorCount { get; set; }
            public int LastWrittenLba { get; set; }
            public int RemainingTime => 0;
        }
    }

    /// <summary>
    /// Empties the recorder's disc file, raising Update with elapsed and estimated seconds.
    /// </summary>
    public class MsftDiscFormat2Erase : IDiscFormat2Erase, DiscFormat2Erase_Event
    {
        const int Estimated = 2;

        public IDiscRecorder2 Recorder { get; set; }

        public string ClientName { get; set; }

        public event DiscFormat2Erase_EventHandler Update;

        public void EraseMedia()
        {
            File.WriteAllBytes(((MsftDiscRecorder2)Recorder).Disc, new byte[0]);
            for (int elapsed = 0; elapsed <= Estimated; elapsed++)
            {
                Update?.Invoke(this, elapsed, Estimated);
                Thread.Sleep(100);
            }
        }
    }
}
