namespace IMAPI2.Interop
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    #region COM Event Helper

    /// <summary>
    /// The connection point of one source interface, with one advised sink for each added handler,
    /// keyed by the handler. The providers below add their events over it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal abstract class ConnectionPoint_EventProvider : IDisposable
    {
        // Hashtable to maintain the set of sink helpers for this connection point.
        private Hashtable m_aEventSinkHelpers = new Hashtable();

        // Connection point for the event.
        private IConnectionPoint m_connectionPoint = null;

        protected ConnectionPoint_EventProvider(Object pointContainer, Guid interfaceID)
        {
            lock (this)
            {
                // Find the connection point.
                IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
                iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
            }
        }

        protected void Advise(Delegate value, EventSinkHelper iSink)
        {
            lock (this)
            {
                Int32 cookie = -1;
                m_connectionPoint.Advise(iSink, out cookie);

                // Save away the cookie.
                iSink.Cookie = cookie;

                // Store the interface in the hashtable. A duplicate delegate is unadvised again
                // before the exception goes on, so no sink stays advised without its cookie.
                try { m_aEventSinkHelpers.Add(value, iSink); }
                catch (ArgumentException) { m_connectionPoint.Unadvise(cookie); throw; }
            }
        }

        protected void Unadvise(Delegate value)
        {
            lock (this)
            {
                EventSinkHelper iSink = m_aEventSinkHelpers[value] as EventSinkHelper;

                // Remove the sink.
                if (iSink != null)
                {
                    m_connectionPoint.Unadvise(iSink.Cookie);
                    m_aEventSinkHelpers.Remove(value);
                }
            }
        }

        ~ConnectionPoint_EventProvider()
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
                    foreach (EventSinkHelper iSink in m_aEventSinkHelpers.Values)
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
    /// A sink handed to Advise, with the cookie that Unadvise needs.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public abstract class EventSinkHelper
    {
        // Stores the connection point cookie value.
        public Int32 Cookie;
    }

    #endregion COM Event Helper

    #region COM Event Helper

    /// <summary>
    /// DFileSystemImage_EventProvider: the events of DFileSystemImageEvents over its connection point.
    /// </summary>
    internal sealed class DFileSystemImage_EventProvider : ConnectionPoint_EventProvider, DFileSystemImage_Event
    {
        public DFileSystemImage_EventProvider(Object pointContainer) : base(pointContainer, typeof(DFileSystemImageEvents).GUID)
        {
        }

        public event DFileSystemImage_EventHandler Update
        {
            add { Advise(value, new DFileSystemImage_SinkHelper { UpdateDelegate = value }); }
            remove { Unadvise(value); }
        }
    }

    /// <summary>
    /// DFileSystemImage_SinkHelper forwards each call of DFileSystemImageEvents to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DFileSystemImage_SinkHelper : EventSinkHelper, DFileSystemImageEvents
    {
        // Stores delegate to call when Update of the event interface is invoked.
        public DFileSystemImage_EventHandler UpdateDelegate;

        public void Update(Object sender, string currentFile, int copiedSectors, int totalSectors)
        {
            if (UpdateDelegate != null)
                UpdateDelegate(sender, currentFile, copiedSectors, totalSectors);
        }
    }

    #endregion COM Event Helper

    #region COM Event Helper

    /// <summary>
    /// DiscMaster2_EventProvider: the events of DDiscMaster2Events over its connection point.
    /// </summary>
    internal sealed class DiscMaster2_EventProvider : ConnectionPoint_EventProvider, DiscMaster2_Event
    {
        public DiscMaster2_EventProvider(Object pointContainer) : base(pointContainer, typeof(DDiscMaster2Events).GUID)
        {
        }

        public event DiscMaster2_NotifyDeviceAddedEventHandler NotifyDeviceAdded
        {
            add { Advise(value, new DiscMaster2_SinkHelper { NotifyDeviceAddedDelegate = value }); }
            remove { Unadvise(value); }
        }

        public event DiscMaster2_NotifyDeviceRemovedEventHandler NotifyDeviceRemoved
        {
            add { Advise(value, new DiscMaster2_SinkHelper { NotifyDeviceRemovedDelegate = value }); }
            remove { Unadvise(value); }
        }
    }

    /// <summary>
    /// DiscMaster2_SinkHelper forwards each call of DDiscMaster2Events to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DiscMaster2_SinkHelper : EventSinkHelper, DDiscMaster2Events
    {
        // Stores delegate to call when NotifyDeviceAdded of the event interface is invoked.
        public DiscMaster2_NotifyDeviceAddedEventHandler NotifyDeviceAddedDelegate;

        // Stores delegate to call when NotifyDeviceRemoved of the event interface is invoked.
        public DiscMaster2_NotifyDeviceRemovedEventHandler NotifyDeviceRemovedDelegate;

        public void NotifyDeviceAdded(Object sender, string uniqueId)
        {
            if (NotifyDeviceAddedDelegate != null)
                NotifyDeviceAddedDelegate(sender, uniqueId);
        }

        public void NotifyDeviceRemoved(Object sender, string uniqueId)
        {
            if (NotifyDeviceRemovedDelegate != null)
                NotifyDeviceRemovedDelegate(sender, uniqueId);
        }
    }

    #endregion COM Event Helper

    #region COM Event Helper

    /// <summary>
    /// DWriteEngine2_EventProvider: the events of DWriteEngine2Events over its connection point.
    /// </summary>
    internal sealed class DWriteEngine2_EventProvider : ConnectionPoint_EventProvider, DWriteEngine2_Event
    {
        public DWriteEngine2_EventProvider(Object pointContainer) : base(pointContainer, typeof(DWriteEngine2Events).GUID)
        {
        }

        public event DWriteEngine2_EventHandler Update
        {
            add { Advise(value, new DWriteEngine2_SinkHelper { UpdateDelegate = value }); }
            remove { Unadvise(value); }
        }
    }

    /// <summary>
    /// DWriteEngine2_SinkHelper forwards each call of DWriteEngine2Events to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DWriteEngine2_SinkHelper : EventSinkHelper, DWriteEngine2Events
    {
        // Stores delegate to call when Update of the event interface is invoked.
        public DWriteEngine2_EventHandler UpdateDelegate;

        public void Update(Object sender, Object progress)
        {
            if (UpdateDelegate != null)
                UpdateDelegate(sender, progress);
        }
    }

    #endregion COM Event Helper

    #region COM Event Helper

    /// <summary>
    /// DiscFormat2TrackAtOnce_EventProvider: the events of DDiscFormat2TrackAtOnceEvents over its connection point.
    /// </summary>
    internal sealed class DiscFormat2TrackAtOnce_EventProvider : ConnectionPoint_EventProvider, DiscFormat2TrackAtOnce_Event
    {
        public DiscFormat2TrackAtOnce_EventProvider(Object pointContainer) : base(pointContainer, typeof(DDiscFormat2TrackAtOnceEvents).GUID)
        {
        }

        public event DiscFormat2TrackAtOnce_EventHandler Update
        {
            add { Advise(value, new DiscFormat2TrackAtOnce_SinkHelper { UpdateDelegate = value }); }
            remove { Unadvise(value); }
        }
    }

    /// <summary>
    /// DiscFormat2TrackAtOnce_SinkHelper forwards each call of DDiscFormat2TrackAtOnceEvents to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DiscFormat2TrackAtOnce_SinkHelper : EventSinkHelper, DDiscFormat2TrackAtOnceEvents
    {
        // Stores delegate to call when Update of the event interface is invoked.
        public DiscFormat2TrackAtOnce_EventHandler UpdateDelegate;

        public void Update(Object sender, Object progress)
        {
            if (UpdateDelegate != null)
                UpdateDelegate(sender, progress);
        }
    }

    #endregion COM Event Helper
}
