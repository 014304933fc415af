/*
 * Each pair gives the runtime what it needs to create one IMAPI2 COM object. The class holds the
 * CLSID and, because of ClassInterfaceType.None, no generated class interface. The interface holds
 * the IID, so code works only through the interface. The four interfaces that also inherit an
 * event interface get their events from the source interface named on the matching class.
 */
using System.Runtime.InteropServices;

// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Coclasses

  /// <summary>
  /// The COM classes of Windows' disc-burning service, compiled on Windows only. Each interface
  /// carries its default interface's GUID and names its class, so "new" creates the COM object.
  /// </summary>
  [ComImport, Guid("27354130-7F64-5B0F-8F00-5D77AFBE261E"), CoClass(typeof(MsftDiscMaster2Class))]
  public interface MsftDiscMaster2 : IDiscMaster2, DiscMaster2_Event { }

  /// <summary>
  /// This GUID is the CLSID that new MsftDiscMaster2() activates. ComSourceInterfaces names, by
  /// full type name, the event interface behind the device-added and device-removed events.
  /// </summary>
  [ComImport, Guid("2735412E-7F64-5B0F-8F00-5D77AFBE261E"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMAPI2.Interop.DDiscMaster2Events")]
  public class MsftDiscMaster2Class { }

  /// <summary>
  /// The recorder interface adds no event interface, and its class names no source interface, so a
  /// recorder raises no events.
  /// </summary>
  [ComImport, Guid("27354133-7F64-5B0F-8F00-5D77AFBE261E"), CoClass(typeof(MsftDiscRecorder2Class))]
  public interface MsftDiscRecorder2 : IDiscRecorder2 { }

  [ComImport, Guid("2735412D-7F64-5B0F-8F00-5D77AFBE261E"), ClassInterface(ClassInterfaceType.None)]
  public class MsftDiscRecorder2Class { }

  [ComImport, Guid("27354153-9F64-5B0F-8F00-5D77AFBE261E"), CoClass(typeof(MsftDiscFormat2DataClass))]
  public interface MsftDiscFormat2Data : IDiscFormat2Data, DiscFormat2Data_Event { }

  /// <summary>
  /// Same pattern as the disc master: this source interface feeds the writer's Update event.
  /// </summary>
  [ComImport, Guid("2735412A-7F64-5B0F-8F00-5D77AFBE261E"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMAPI2.Interop.DDiscFormat2DataEvents")]
  public class MsftDiscFormat2DataClass { }

  [ComImport, Guid("27354156-8F64-5B0F-8F00-5D77AFBE261E"), CoClass(typeof(MsftDiscFormat2EraseClass))]
  public interface MsftDiscFormat2Erase : IDiscFormat2Erase, DiscFormat2Erase_Event { }

  [ComImport, Guid("2735412B-7F64-5B0F-8F00-5D77AFBE261E"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMAPI2.Interop.DDiscFormat2EraseEvents")]
  public class MsftDiscFormat2EraseClass { }

  /// <summary>
  /// The file system image classes use their own GUID family but follow the same CoClass and
  /// source-interface pairing.
  /// </summary>
  [ComImport, Guid("2C941FE1-975B-59BE-A960-9A2A262853A5"), CoClass(typeof(MsftFileSystemImageClass))]
  public interface MsftFileSystemImage : IFileSystemImage, DFileSystemImage_Event { }

  [ComImport, Guid("2C941FC5-975B-59BE-A960-9A2A262853A5"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMAPI2.Interop.DFileSystemImageEvents")]
  public class MsftFileSystemImageClass { }

  #endregion
}
