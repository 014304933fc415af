/*
 * Declares the erase interface and its event source. A caller sets Recorder and ClientName and
 * calls EraseMedia; Update calls are received through DiscFormat2Erase_EventHandler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IMAPI2.Interop {
  #region Interfaces

  /// <summary>
  /// Erases the rewritable disc of its recorder; Update reports elapsed and estimated seconds.
  /// </summary>
  [ComImport, Guid("27354156-8F64-5B0F-8F00-5D77AFBE261E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IDiscFormat2Erase
  {
    [DispId(0x100)]
    IDiscRecorder2 Recorder { get; set; }

    [DispId(0x103)]
    string ClientName { get; set; }

    [DispId(0x201)]
    void EraseMedia();
  }

  [
    ComImport,
    Guid("2735413A-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DDiscFormat2EraseEvents
  {
    /// <summary>
    /// Keep DispId 0x200 and the (object, int, int) shape, because DiscFormat2Erase_EventHandler
    /// mirrors it. Progress comes as two plain ints, not as an event-args object.
    /// </summary>
    [
      DispId(0x00000200),
      MethodImpl(MethodImplOptions.InternalCall)
    ]
    void Update(
        [In] [MarshalAs(UnmanagedType.IDispatch)] object sender,
        [In] int elapsedSeconds,
        [In] int estimatedTotalSeconds);
  }

  #endregion

  #region Coclasses
  #endregion
}
