namespace IMAPI2.Interop
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    #region COM Event Helper

    /// <summary>
    /// DFileSystemImage_EventProvider: one sink on the connection point of DFileSystemImageEvents for each handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class DFileSystemImage_EventProvider : DFileSystemImage_Event, IDisposable
    {
        // Hashtable to maintain the set of sink helpers for this connection point.
        private Hashtable m_aEventSinkHelpers = new Hashtable();

        // Connection point for the event.
        private IConnectionPoint m_connectionPoint = null;

        // Constructor
        public DFileSystemImage_EventProvider(Object pointContainer)
        {
            lock (this)
            {
                Guid interfaceID = typeof(DFileSystemImageEvents).GUID;

                // Find the connection point.
                IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
                iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
            }
        }

        // Adds an event handler for the sink.
        public event DFileSystemImage_EventHandler Update
        {
            add { Advise(new DFileSystemImage_SinkHelper { UpdateDelegate = value }, value); }
            remove { Unadvise(value); }
        }

        private void Advise(DFileSystemImage_SinkHelper iSink, Delegate value)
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
                DFileSystemImage_SinkHelper iSink = m_aEventSinkHelpers[value] as DFileSystemImage_SinkHelper;

                // Remove the sink.
                if (iSink != null)
                {
                    m_connectionPoint.Unadvise(iSink.Cookie);
                    m_aEventSinkHelpers.Remove(value);
                }
            }
        }

        ~DFileSystemImage_EventProvider()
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
                    foreach (DFileSystemImage_SinkHelper iSink in m_aEventSinkHelpers.Values)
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
    /// DFileSystemImage_SinkHelper forwards each call of DFileSystemImageEvents to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DFileSystemImage_SinkHelper : DFileSystemImageEvents
    {
        // Stores the connection point cookie value.
        private Int32 m_dwCookie;

        // Stores delegate to call when Update of the event interface is invoked.
        public DFileSystemImage_EventHandler UpdateDelegate;

        // Accessor methods
        public Int32 Cookie
        {
            set { m_dwCookie = value; }
            get { return m_dwCookie; }
        }

        public void Update(Object sender, string currentFile, int copiedSectors, int totalSectors)
        {
            if (UpdateDelegate != null)
                UpdateDelegate(sender, currentFile, copiedSectors, totalSectors);
        }
    }

    #endregion COM Event Helper

    #region COM Event Helper

    /// <summary>
    /// DiscMaster2_EventProvider: one sink on the connection point of DDiscMaster2Events for each handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class DiscMaster2_EventProvider : DiscMaster2_Event, IDisposable
    {
        // Hashtable to maintain the set of sink helpers for this connection point.
        private Hashtable m_aEventSinkHelpers = new Hashtable();

        // Connection point for the event.
        private IConnectionPoint m_connectionPoint = null;

        // Constructor
        public DiscMaster2_EventProvider(Object pointContainer)
        {
            lock (this)
            {
                Guid interfaceID = typeof(DDiscMaster2Events).GUID;

                // Find the connection point.
                IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
                iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
            }
        }

        // Adds an event handler for the sink.
        public event DiscMaster2_NotifyDeviceAddedEventHandler NotifyDeviceAdded
        {
            add { Advise(new DiscMaster2_SinkHelper { NotifyDeviceAddedDelegate = value }, value); }
            remove { Unadvise(value); }
        }

        // Adds an event handler for the sink.
        public event DiscMaster2_NotifyDeviceRemovedEventHandler NotifyDeviceRemoved
        {
            add { Advise(new DiscMaster2_SinkHelper { NotifyDeviceRemovedDelegate = value }, value); }
            remove { Unadvise(value); }
        }

        private void Advise(DiscMaster2_SinkHelper iSink, Delegate value)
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
                DiscMaster2_SinkHelper iSink = m_aEventSinkHelpers[value] as DiscMaster2_SinkHelper;

                // Remove the sink.
                if (iSink != null)
                {
                    m_connectionPoint.Unadvise(iSink.Cookie);
                    m_aEventSinkHelpers.Remove(value);
                }
            }
        }

        ~DiscMaster2_EventProvider()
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
                    foreach (DiscMaster2_SinkHelper iSink in m_aEventSinkHelpers.Values)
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
    /// DiscMaster2_SinkHelper forwards each call of DDiscMaster2Events to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DiscMaster2_SinkHelper : DDiscMaster2Events
    {
        // Stores the connection point cookie value.
        private Int32 m_dwCookie;

        // Stores delegate to call when NotifyDeviceAdded of the event interface is invoked.
        public DiscMaster2_NotifyDeviceAddedEventHandler NotifyDeviceAddedDelegate;

        // Stores delegate to call when NotifyDeviceRemoved of the event interface is invoked.
        public DiscMaster2_NotifyDeviceRemovedEventHandler NotifyDeviceRemovedDelegate;

        // Accessor methods
        public Int32 Cookie
        {
            set { m_dwCookie = value; }
            get { return m_dwCookie; }
        }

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
    /// DWriteEngine2_EventProvider: one sink on the connection point of DWriteEngine2Events for each handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class DWriteEngine2_EventProvider : DWriteEngine2_Event, IDisposable
    {
        // Hashtable to maintain the set of sink helpers for this connection point.
        private Hashtable m_aEventSinkHelpers = new Hashtable();

        // Connection point for the event.
        private IConnectionPoint m_connectionPoint = null;

        // Constructor
        public DWriteEngine2_EventProvider(Object pointContainer)
        {
            lock (this)
            {
                Guid interfaceID = typeof(DWriteEngine2Events).GUID;

                // Find the connection point.
                IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
                iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
            }
        }

        // Adds an event handler for the sink.
        public event DWriteEngine2_EventHandler Update
        {
            add { Advise(new DWriteEngine2_SinkHelper { UpdateDelegate = value }, value); }
            remove { Unadvise(value); }
        }

        private void Advise(DWriteEngine2_SinkHelper iSink, Delegate value)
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
                DWriteEngine2_SinkHelper iSink = m_aEventSinkHelpers[value] as DWriteEngine2_SinkHelper;

                // Remove the sink.
                if (iSink != null)
                {
                    m_connectionPoint.Unadvise(iSink.Cookie);
                    m_aEventSinkHelpers.Remove(value);
                }
            }
        }

        ~DWriteEngine2_EventProvider()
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
                    foreach (DWriteEngine2_SinkHelper iSink in m_aEventSinkHelpers.Values)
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
    /// DWriteEngine2_SinkHelper forwards each call of DWriteEngine2Events to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DWriteEngine2_SinkHelper : DWriteEngine2Events
    {
        // Stores the connection point cookie value.
        private Int32 m_dwCookie;

        // Stores delegate to call when Update of the event interface is invoked.
        public DWriteEngine2_EventHandler UpdateDelegate;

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

    #region COM Event Helper

    /// <summary>
    /// DiscFormat2TrackAtOnce_EventProvider: one sink on the connection point of DDiscFormat2TrackAtOnceEvents for each handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class DiscFormat2TrackAtOnce_EventProvider : DiscFormat2TrackAtOnce_Event, IDisposable
    {
        // Hashtable to maintain the set of sink helpers for this connection point.
        private Hashtable m_aEventSinkHelpers = new Hashtable();

        // Connection point for the event.
        private IConnectionPoint m_connectionPoint = null;

        // Constructor
        public DiscFormat2TrackAtOnce_EventProvider(Object pointContainer)
        {
            lock (this)
            {
                Guid interfaceID = typeof(DDiscFormat2TrackAtOnceEvents).GUID;

                // Find the connection point.
                IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
                iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
            }
        }

        // Adds an event handler for the sink.
        public event DiscFormat2TrackAtOnce_EventHandler Update
        {
            add { Advise(new DiscFormat2TrackAtOnce_SinkHelper { UpdateDelegate = value }, value); }
            remove { Unadvise(value); }
        }

        private void Advise(DiscFormat2TrackAtOnce_SinkHelper iSink, Delegate value)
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
                DiscFormat2TrackAtOnce_SinkHelper iSink = m_aEventSinkHelpers[value] as DiscFormat2TrackAtOnce_SinkHelper;

                // Remove the sink.
                if (iSink != null)
                {
                    m_connectionPoint.Unadvise(iSink.Cookie);
                    m_aEventSinkHelpers.Remove(value);
                }
            }
        }

        ~DiscFormat2TrackAtOnce_EventProvider()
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
                    foreach (DiscFormat2TrackAtOnce_SinkHelper iSink in m_aEventSinkHelpers.Values)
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
    /// DiscFormat2TrackAtOnce_SinkHelper forwards each call of DDiscFormat2TrackAtOnceEvents to its handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DiscFormat2TrackAtOnce_SinkHelper : DDiscFormat2TrackAtOnceEvents
    {
        // Stores the connection point cookie value.
        private Int32 m_dwCookie;

        // Stores delegate to call when Update of the event interface is invoked.
        public DiscFormat2TrackAtOnce_EventHandler UpdateDelegate;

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
}
