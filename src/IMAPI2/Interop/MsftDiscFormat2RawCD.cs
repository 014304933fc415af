using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

// ReSharper disable CheckNamespace - Actual name
namespace IMAPI2.Interop {
  #region Events

  #region COM Event Helper

  /// <summary>
  /// DiscFormat2RawCD_EventProvider: one sink on the connection point of DDiscFormat2RawCDEvents for each handler.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  internal sealed class DiscFormat2RawCD_EventProvider : DiscFormat2RawCD_Event, IDisposable
  {
      // Hashtable to maintain the set of sink helpers for this connection point.
      private Hashtable m_aEventSinkHelpers = new Hashtable();

      // Connection point for the event.
      private IConnectionPoint m_connectionPoint = null;

      // Constructor
      public DiscFormat2RawCD_EventProvider(Object pointContainer)
      {
          lock (this)
          {
              Guid interfaceID = typeof(DDiscFormat2RawCDEvents).GUID;

              // Find the connection point.
              IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
              iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
          }
      }

      // Adds an event handler for the sink.
      public event DiscFormat2RawCD_EventHandler Update
      {
          add { Advise(new DiscFormat2RawCD_SinkHelper { UpdateDelegate = value }, value); }
          remove { Unadvise(value); }
      }

      private void Advise(DiscFormat2RawCD_SinkHelper iSink, Delegate value)
      {
          lock (this)
          {
              Int32 cookie = -1;
              m_connectionPoint.Advise(iSink, out cookie);

              // Save away the cookie.
              iSink.Cookie = cookie;

              // Store the interface in the hashtable.
              m_aEventSinkHelpers.Add(value, iSink);
          }
      }

      private void Unadvise(Delegate value)
      {
          lock (this)
          {
              DiscFormat2RawCD_SinkHelper iSink = m_aEventSinkHelpers[value] as DiscFormat2RawCD_SinkHelper;

              // Remove the sink.
              if (iSink != null)
              {
                  m_connectionPoint.Unadvise(iSink.Cookie);
                  m_aEventSinkHelpers.Remove(value);
              }
          }
      }

      ~DiscFormat2RawCD_EventProvider()
      {
          Cleanup();
      }

      public void Dispose()
      {
          Cleanup();
          GC.SuppressFinalize(this);
      }

      private void Cleanup()
      {
          lock (this)
          {
              try
              {
                  foreach (DiscFormat2RawCD_SinkHelper iSink in m_aEventSinkHelpers.Values)
                  {
                      m_connectionPoint.Unadvise(iSink.Cookie);
                  }
                  m_aEventSinkHelpers.Clear();

                  Marshal.ReleaseComObject(m_connectionPoint);
              }
              catch (SynchronizationLockException)
              {
                  // This will occur if we are trying to do a cleanup and
                  // we don't own the lock.
                  return;
              }
          }
      }
  }

  /// <summary>
  /// DiscFormat2RawCD_SinkHelper forwards each call of DDiscFormat2RawCDEvents to its handler.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class DiscFormat2RawCD_SinkHelper : DDiscFormat2RawCDEvents
  {
      // Stores the connection point cookie value.
      private Int32 m_dwCookie;

      // Stores delegate to call when Update of the event interface is invoked.
      public DiscFormat2RawCD_EventHandler UpdateDelegate;

      // Accessor methods
      public Int32 Cookie
      {
          set { m_dwCookie = value; }
          get { return m_dwCookie; }
      }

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
