/*
 * Binds the IMAPI2 event dispinterfaces to managed .NET events. Each hidden interface here carries
 * a ComEventInterface attribute naming its source dispinterface and a provider class. When a
 * handler is added to such an event, the runtime routes the subscription through that provider,
 * which, as DiscFormat2RawCD_EventProvider shows, advises the COM connection point with a sink
 * that calls the handler. The delegates define the handler signatures, and their parameters and
 * marshalling match the Update or Notify methods of the matching source dispinterface, so a sink
 * can pass its arguments straight on.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IMAPI2.Interop {

  /// <summary>
  /// Hidden from COM and from type libraries; it exists only so managed code can subscribe to
  /// DFileSystemImageEvents.Update with +=.
  /// </summary>
  [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComEventInterface(typeof(DFileSystemImageEvents), typeof(DFileSystemImage_EventProvider))]
  public interface DFileSystemImage_Event {
    event DFileSystemImage_EventHandler Update;
  }

  /// <summary>
  /// Two events, one for each method of DDiscMaster2Events; each handler receives the recorder's
  /// unique id as a string.
  /// </summary>
  [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComEventInterface(typeof(DDiscMaster2Events), typeof(DiscMaster2_EventProvider))]
  public interface DiscMaster2_Event {

    event DiscMaster2_NotifyDeviceAddedEventHandler NotifyDeviceAdded;
    
    event DiscMaster2_NotifyDeviceRemovedEventHandler NotifyDeviceRemoved;

  }

  [
    ComVisible(false),
    TypeLibType(TypeLibTypeFlags.FHidden),
    ComEventInterface(typeof(DWriteEngine2Events), typeof(DWriteEngine2_EventProvider))
  ]
  public interface DWriteEngine2_Event
  {
    event DWriteEngine2_EventHandler Update;
  }

  /// <summary>
  /// Handlers added to Update go to DiscFormat2RawCD_EventProvider. Its add accessor advises the
  /// connection point, and its remove accessor passes the same delegate to Unadvise, so
  /// unsubscribing needs the same delegate instance that was added.
  /// </summary>
  [
    ComVisible(false),
    ComEventInterface(typeof(DDiscFormat2RawCDEvents), typeof(DiscFormat2RawCD_EventProvider)),
    TypeLibType(TypeLibTypeFlags.FHidden)
  ]
  public interface DiscFormat2RawCD_Event {
    event DiscFormat2RawCD_EventHandler Update;
  }

  [
    ComVisible(false),
    ComEventInterface(typeof(DDiscFormat2DataEvents), typeof(DiscFormat2Data_EventProvider)),
    TypeLibType(TypeLibTypeFlags.FHidden)
  ]
  public interface DiscFormat2Data_Event {
    event DiscFormat2Data_EventHandler Update;
  }

  [
    ComVisible(false),
    ComEventInterface(typeof(DDiscFormat2EraseEvents), typeof(DiscFormat2Erase_EventProvider)),
    TypeLibType(TypeLibTypeFlags.FHidden)
  ]
  public interface DiscFormat2Erase_Event {
    event DiscFormat2Erase_EventHandler Update;
  }

  [
    ComVisible(false),
    ComEventInterface(typeof(DDiscFormat2TrackAtOnceEvents), typeof(DiscFormat2TrackAtOnce_EventProvider)),
    TypeLibType(TypeLibTypeFlags.FHidden)
  ]
  public interface DiscFormat2TrackAtOnce_Event {
    event DiscFormat2TrackAtOnce_EventHandler Update;
  }

  /// <summary>
  /// The second argument arrives as an IDispatch object; a handler can cast it to
  /// IDiscFormat2DataEventArgs to read StartLba, SectorCount and LastWrittenLba.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DiscFormat2Data_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
    [In, MarshalAs(UnmanagedType.IDispatch)] Object progress);

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DiscFormat2TrackAtOnce_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
    [In, MarshalAs(UnmanagedType.IDispatch)] Object progress);

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DiscFormat2RawCD_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
      [In, MarshalAs(UnmanagedType.IDispatch)] Object progress);

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DWriteEngine2_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
      [In, MarshalAs(UnmanagedType.IDispatch)] Object progress);

  /// <summary>
  /// File system image progress, matching DFileSystemImageEvents.Update.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DFileSystemImage_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
      [In, MarshalAs(UnmanagedType.BStr)] string currentFile, [In] int copiedSectors, [In] int totalSectors);

  /// <summary>
  /// uniqueId is a BSTR marshalled to string; it can be passed to
  /// IDiscRecorder2.InitializeDiscRecorder to open the recorder it names.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DiscMaster2_NotifyDeviceAddedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
      [In, MarshalAs(UnmanagedType.BStr)] string uniqueId);

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DiscMaster2_NotifyDeviceRemovedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
      [In, MarshalAs(UnmanagedType.BStr)] string uniqueId);

  /// <summary>
  /// Erase progress, matching DDiscFormat2EraseEvents.Update: elapsed and estimated total seconds.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void DiscFormat2Erase_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] Object sender,
      [In] int elapsedSeconds, [In] int estimatedTotalSeconds);

}//End of namespace
