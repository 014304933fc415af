using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Events

  /// <summary>
  /// File system image progress passes the current file as a BSTR plus sector counts. Percentage is
  /// copiedSectors / totalSectors, which needs a guard for totalSectors 0.
  /// </summary>
  [
    ComImport,
    Guid("2C941FDF-975B-59BE-A960-9A2A262853A5"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DFileSystemImageEvents
  {
    [
      DispId((int)0x00000100),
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
  #endregion

  #region Coclasses
  #endregion
}
