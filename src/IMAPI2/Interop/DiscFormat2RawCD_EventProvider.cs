using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Events

  #region COM Event Helper

  /// <summary>
  /// DiscFormat2RawCD_EventProvider: the events of DDiscFormat2RawCDEvents over its connection point.
  /// </summary>
  internal sealed class DiscFormat2RawCD_EventProvider : ConnectionPoint_EventProvider, DiscFormat2RawCD_Event
  {
    public DiscFormat2RawCD_EventProvider(Object pointContainer) : base(pointContainer, typeof(DDiscFormat2RawCDEvents).GUID)
    {
    }

    public event DiscFormat2RawCD_EventHandler Update
    {
      add { Advise(value, new DiscFormat2RawCD_SinkHelper { UpdateDelegate = value }); }
      remove { Unadvise(value); }
    }
  }

  /// <summary>
  /// DiscFormat2RawCD_SinkHelper forwards each call of DDiscFormat2RawCDEvents to its handler.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class DiscFormat2RawCD_SinkHelper : EventSinkHelper, DDiscFormat2RawCDEvents
  {
    // Stores delegate to call when Update of the event interface is invoked.
    public DiscFormat2RawCD_EventHandler UpdateDelegate;

    public void Update(Object sender, Object progress)
    {
      if (UpdateDelegate != null)
        UpdateDelegate(sender, progress);
    }
  }

  #endregion COM Event Helper

  #endregion

  #region Interfaces


  #endregion

  #region Coclasses

  #endregion
}
