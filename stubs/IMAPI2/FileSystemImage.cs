// Stand-in for the file system image of Windows' disc-burning service (IMAPI2): builds a real
// ISO9660 (+ Joliet) image of what was added, with DiscUtils.Iso9660.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using DiscUtils.Iso9660;

namespace IMAPI2.Interop
{
    /// <summary>
    /// Gathers the files of added folders by their path on the disc and builds an ISO9660 image of
    /// them with DiscUtils, adding Joliet only when that flag is set; the image is read through a
    /// COM stream that supports only Read and Stat.
    /// </summary>
    public class MsftFileSystemImage : IFileSystemImage
    {
        readonly Tree root = new Tree();

        public IFsiDirectoryItem Root => root;

        public string VolumeName { get; set; }

        public FsiFileSystems FileSystemsToCreate { get; set; } = FsiFileSystems.FsiFileSystemISO9660;

        /// <summary>
        /// Empty here, so FileSystemsToCreate keeps whatever was set; IMAPI2 instead sets the file
        /// systems and image size from the media in the recorder.
        /// </summary>
        public void ChooseImageDefaults(IDiscRecorder2 discRecorder)
        {
        }

        public IFileSystemImageResult CreateResultImage()
        {
            var builder = new CDBuilder
            {
                UseJoliet = (FileSystemsToCreate & FsiFileSystems.FsiFileSystemJoliet) != 0,
                VolumeIdentifier = VolumeName ?? ""
            };
            foreach (var file in root.Files)
                builder.AddFile(file.Key, file.Value);
            return new Result(builder.Build());
        }

        /// <summary>The image's root: the files of each added folder, by their path on the disc.</summary>
        class Tree : IFsiDirectoryItem
        {
            public readonly SortedDictionary<string, string> Files = new SortedDictionary<string, string>();

            public void AddTree(string sourceDirectory, bool includeBaseDirectory)
            {
                string source = Path.GetFullPath(sourceDirectory).TrimEnd(Path.DirectorySeparatorChar);
                string strip = includeBaseDirectory ? Path.GetDirectoryName(source) : source;
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                    Files[file.Substring(strip.Length + 1).Replace(Path.DirectorySeparatorChar, '\\')] = file;
            }
        }

        class Result : IFileSystemImageResult
        {
            public Result(Stream image) { ImageStream = new ImageStream(image); }

            public IStream ImageStream { get; }
        }

        /// <summary>The image as the COM stream that the data writer reads.</summary>
        class ImageStream : IStream
        {
            readonly Stream image;

            public ImageStream(Stream image) { this.image = image; }

            public void Read(byte[] pv, int cb, IntPtr pcbRead)
            {
                int n = image.Read(pv, 0, cb), total = n;
                while (n > 0 && total < cb)
                    total += n = image.Read(pv, total, cb - total);
                if (pcbRead != IntPtr.Zero)
                    Marshal.WriteInt32(pcbRead, total);
            }

            public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
            {
                pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG { cbSize = image.Length, type = 2 };
            }

            public void Write(byte[] pv, int cb, IntPtr pcbWritten) => throw new NotSupportedException();
            public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) => throw new NotSupportedException();
            public void SetSize(long libNewSize) => throw new NotSupportedException();
            public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) => throw new NotSupportedException();
            public void Commit(int grfCommitFlags) => throw new NotSupportedException();
            public void Revert() => throw new NotSupportedException();
            public void LockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();
            public void UnlockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();
            public void Clone(out IStream ppstm) => throw new NotSupportedException();
        }
    }
}
