/*
 * Declares the event source dispinterface for track-at-once writing, whose single Update method
 * passes the sender and a progress object as IDispatch.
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
    Guid("2735413F-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DDiscFormat2TrackAtOnceEvents
  {
    /// <summary>
    /// The signature matches DiscFormat2TrackAtOnce_EventHandler, so a sink can hand both arguments
    /// on unchanged.
    /// </summary>
    [
      DispId(0x00000200),
      MethodImpl(MethodImplOptions.InternalCall)
    ]
    void Update(
        [In] [MarshalAs(UnmanagedType.IDispatch)] object sender,
        [In] [MarshalAs(UnmanagedType.IDispatch)] object progress);
  }

  #endregion

  #region Interfaces

  #endregion

  #region Coclasses

  #endregion
}
