using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Events

  /// <summary>
  /// Raised by the disc master when a recorder is added to or removed from the system.
  /// </summary>
  [
    ComImport,
    Guid("27354131-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DDiscMaster2Events
  {
    [
      DispId(0x00000100),
      MethodImpl(MethodImplOptions.InternalCall)
    ]
    void NotifyDeviceAdded(
        [In] [MarshalAs(UnmanagedType.IDispatch)] object sender,
        [In] [MarshalAs(UnmanagedType.BStr)] string uniqueId);

    [
      DispId(0x00000101),
      MethodImpl(MethodImplOptions.InternalCall)
    ]
    void NotifyDeviceRemoved(
        [In] [MarshalAs(UnmanagedType.IDispatch)] object sender,
        [In] [MarshalAs(UnmanagedType.BStr)] string uniqueId);
  }


  #endregion

  #region Interfaces

  /// <summary>
  /// The recorders of the system, as unique ids for IDiscRecorder2.InitializeDiscRecorder.
  /// </summary>
  [ComImport, Guid("27354130-7F64-5B0F-8F00-5D77AFBE261E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IDiscMaster2
  {
    [DispId(0)]
    string this[int index] { get; }

    [DispId(1)]
    int Count { get; }
  }

  /// <summary>
  /// One recorder: its vendor and product.
  /// </summary>
  [ComImport, Guid("27354133-7F64-5B0F-8F00-5D77AFBE261E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IDiscRecorder2
  {
    [DispId(0x106)]
    void InitializeDiscRecorder(string recorderUniqueId);

    [DispId(0x201)]
    string VendorId { get; }

    [DispId(0x202)]
    string ProductId { get; }
  }

  #endregion

  #region Coclasses
  #endregion
}
