/*
 * Declares the file system image interfaces and the event source that reports progress while an
 * image is built. The types chain together: Root gives an IFsiDirectoryItem to fill with AddTree,
 * and CreateResultImage yields an IFileSystemImageResult. Its ImageStream is the ComTypes IStream
 * that IDiscFormat2Data.Write accepts. Update reports the current file name together with the
 * copied and total sector counts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Events

  [
    ComImport,
    Guid("2C941FDF-975B-59BE-A960-9A2A262853A5"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DFileSystemImageEvents
  {
    [
      DispId(0x00000100),
      MethodImpl(MethodImplOptions.InternalCall)
    ]
    void Update(
        [In] [MarshalAs(UnmanagedType.IDispatch)] object sender,
        [In] [MarshalAs(UnmanagedType.BStr)] string currentFile,
        [In] int copiedSectors,
        [In] int totalSectors);
  }

  #endregion

  #region Interfaces

  /// <summary>
  /// Builds a file system image of what its Root holds.
  /// </summary>
  [ComImport, Guid("2C941FE1-975B-59BE-A960-9A2A262853A5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IFileSystemImage
  {
    [DispId(0)]
    IFsiDirectoryItem Root { get; }

    [DispId(4)]
    string VolumeName { get; set; }

    /// <summary>
    /// Takes FsiFileSystems values, which are separate bits and can be OR-ed together; for example,
    /// ISO9660 | Joliet gives 3.
    /// </summary>
    [DispId(13)]
    FsiFileSystems FileSystemsToCreate { get; set; }

    [DispId(15)]
    IFileSystemImageResult CreateResultImage();

    [DispId(32)]
    void ChooseImageDefaults(IDiscRecorder2 discRecorder);
  }

  [ComImport, Guid("2C941FDC-975B-59BE-A960-9A2A262853A5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IFsiDirectoryItem
  {
    /// <summary>
    /// includeBaseDirectory decides whether sourceDirectory itself becomes a folder under Root or
    /// only its contents are added.
    /// </summary>
    [DispId(32)]
    void AddTree(string sourceDirectory, bool includeBaseDirectory);
  }

  [ComImport, Guid("2C941FD8-975B-59BE-A960-9A2A262853A5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IFileSystemImageResult
  {
    [DispId(1)]
    IStream ImageStream { get; }
  }
  #endregion

  #region Coclasses
  #endregion
}
