using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Events

  /// <summary>
  /// Progress events for data disc writes. Update at dispatch id 0x200 passes the sender and a
  /// progress object as IDispatch.
  /// </summary>
  [
    ComImport,
    Guid("2735413C-7F64-5B0F-8F00-5D77AFBE261E"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)
  ]
  public interface DDiscFormat2DataEvents
  {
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

  /// <summary>
  /// Writes a data stream to the disc of its recorder; Update reports the progress.
  /// </summary>
  [ComImport, Guid("27354153-9F64-5B0F-8F00-5D77AFBE261E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IDiscFormat2Data
  {
    [DispId(0x100)]
    IDiscRecorder2 Recorder { get; set; }

    [DispId(0x110)]
    string ClientName { get; set; }

    [DispId(0x800)]
    bool IsRecorderSupported(IDiscRecorder2 recorder);

    [DispId(0x801)]
    bool IsCurrentMediaSupported(IDiscRecorder2 recorder);

    [DispId(0x200)]
    void Write(System.Runtime.InteropServices.ComTypes.IStream data);
  }

  /// <summary>
  /// The progress object of DDiscFormat2DataEvents.Update. The sectors written so far are
  /// LastWrittenLba - StartLba of SectorCount.
  /// </summary>
  [ComImport, Guid("2735413D-7F64-5B0F-8F00-5D77AFBE261E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IDiscFormat2DataEventArgs
  {
    [DispId(0x100)]
    int StartLba { get; }

    [DispId(0x101)]
    int SectorCount { get; }

    [DispId(0x103)]
    int LastWrittenLba { get; }

    [DispId(0x301)]
    int RemainingTime { get; }
  }

  #endregion

  #region Coclasses

  #endregion
}
