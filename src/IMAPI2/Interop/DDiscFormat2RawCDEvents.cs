/*
 * Declares two event source dispinterfaces, one for raw CD writing and one for the write engine;
 * each has a single Update method that takes the sender and a progress object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// ReSharper disable CheckNamespace - Actual name

namespace IMAPI2.Interop {
  #region Events

  [
    ComImport,
    Guid("27354142-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DDiscFormat2RawCDEvents
  {

    /// <summary>
    /// DiscFormat2RawCD_SinkHelper implements this method and forwards it to its UpdateDelegate
    /// when that is not null.
    /// </summary>
    [
      DispId(0x00000200),
      MethodImplAttribute(MethodImplOptions.InternalCall)
    ]
    void Update(
        [In] [MarshalAs(UnmanagedType.IDispatch)] object sender,
        [In] [MarshalAs(UnmanagedType.IDispatch)] object progress);

  }

  [
    ComImport,
    Guid("27354137-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DWriteEngine2Events
  {

    /// <summary>
    /// Uses DispId 0x100, whereas the format event interfaces use 0x200 for Update; IDispatch calls
    /// are matched by this id, not by the method name.
    /// </summary>
    [
      DispId(0x00000100),
      MethodImplAttribute(MethodImplOptions.InternalCall)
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
