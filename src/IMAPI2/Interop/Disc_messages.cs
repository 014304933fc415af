namespace IMAPI2.Interop
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    #region COM Event Helper

    /// <summary>
    /// Exposes the IMAPI2 data-format progress events as a .NET event. It advises one COM sink per
    /// added handler on the connection point of pointContainer.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class DiscFormat2Data_EventProvider : DiscFormat2Data_Event, IDisposable
    {
        // Hashtable to maintain the set of sink helpers for this connection point.
        private Hashtable m_aEventSinkHelpers = new Hashtable();

        // Connection point for the event.
        private IConnectionPoint m_connectionPoint = null;

        // Constructor
        public DiscFormat2Data_EventProvider(Object pointContainer)
        {
            // add, remove and Cleanup all take this same lock, so sink changes and teardown never
            // interleave.
            lock (this)
            {
                Guid interfaceID = typeof(DDiscFormat2DataEvents).GUID;

                // Find the connection point.
                IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
                // pointContainer must implement IConnectionPointContainer. Otherwise the "as" cast
                // gives null and this call throws NullReferenceException.
                iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
            }
        }

        // Adds an event handler for the sink.
        public event DiscFormat2Data_EventHandler Update
        {
            // Each handler gets its own sink and cookie. The table is keyed by the delegate, so
            // adding an equal delegate twice makes Hashtable.Add throw ArgumentException, and that
            // second sink is unadvised again.
            add
            {
                lock (this)
                {
                    // Store the event sink so we can unadvise it later.
                    DiscFormat2Data_SinkHelper iSink = new
                             DiscFormat2Data_SinkHelper(value);
                    // -1 is only a placeholder, because Advise assigns the real cookie through its
                    // out parameter.
                    Int32 cookie = -1;

                    m_connectionPoint.Advise(iSink, out cookie);

                    // Save away the cookie.
                    iSink.Cookie = cookie;

                    // Store the interface in the hashtable. A duplicate delegate is unadvised again
                    // before the exception goes on, so no sink stays advised without its cookie.
                    try { m_aEventSinkHelpers.Add(iSink.UpdateDelegate, iSink); }
                    catch (ArgumentException) { m_connectionPoint.Unadvise(cookie); throw; }
                }
            }

            // A handler that was never added, or was already removed, is not found and is ignored.
            remove
            {
                lock (this)
                {
                    DiscFormat2Data_SinkHelper iSink;

                    // Lookup the sink in the hashtable.
                    iSink = m_aEventSinkHelpers[value] as DiscFormat2Data_SinkHelper;

                    // Remove the sink.
                    if (iSink != null)
                    {
                        m_connectionPoint.Unadvise(iSink.Cookie);
                        m_aEventSinkHelpers.Remove(iSink.UpdateDelegate);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~DiscFormat2Data_EventProvider()
        {
            Cleanup();
        }

        public void Dispose()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Every sink is unadvised before the connection point is released, because the cookies
        /// only have meaning on that point.
        /// </summary>
        private void Cleanup()
        {
            lock (this)
            {
                try
                {
                    foreach (DiscFormat2Data_SinkHelper iSink in m_aEventSinkHelpers.Values)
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
    /// This sink is the object handed to Advise. IMAPI2 calls its Update, which forwards straight
    /// to the stored delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DiscFormat2Data_SinkHelper : DDiscFormat2DataEvents
    {
        // Stores the connection point cookie value.
        private Int32 m_dwCookie;

        // Stores delegate to call when a method of the event
        // interface is invoked.
        private DiscFormat2Data_EventHandler m_UpdateDelegate;

        // Constructor
        internal DiscFormat2Data_SinkHelper(DiscFormat2Data_EventHandler
                eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException("Delegate (callback function) cannot be null");
            }
            m_dwCookie = 0;
            m_UpdateDelegate = eventHandler;
        }

        public void Update(Object sender, Object args)
        {
            m_UpdateDelegate(sender, args);
        }

        // Accessor methods
        public Int32 Cookie
        {
            set { m_dwCookie = value; }
            get { return m_dwCookie; }
        }
        public DiscFormat2Data_EventHandler UpdateDelegate
        {
            set { m_UpdateDelegate = value; }
            get { return m_UpdateDelegate; }
        }
    }
    #endregion COM Event Helper

    #region COM Event Helper

    /// <summary>
    /// DiscFormat2Erase_EventProvider.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class DiscFormat2Erase_EventProvider : DiscFormat2Erase_Event, IDisposable
    {
        // Hashtable to maintain the set of sink helpers for this connection point.
        private Hashtable m_aEventSinkHelpers = new Hashtable();

        // Connection point for the event.
        private IConnectionPoint m_connectionPoint = null;

        // Constructor.
        public DiscFormat2Erase_EventProvider(Object pointContainer)
        {
            lock (this)
            {
                Guid interfaceID = typeof(DDiscFormat2EraseEvents).GUID;

                // Find the connection point.
                IConnectionPointContainer iConnPointContainer = pointContainer as IConnectionPointContainer;
                iConnPointContainer.FindConnectionPoint(ref interfaceID, out m_connectionPoint);
            }
        }

        // Adds an event handler for the sink.
        public event DiscFormat2Erase_EventHandler Update
        {
            // Works the same way as the data-format provider: one sink per handler, keyed by the
            // delegate, and a duplicate delegate makes Hashtable.Add throw.
            add
            {
                lock (this)
                {
                    // Store the event sink so we can unadvise it later.
                    DiscFormat2Erase_SinkHelper iSink = new DiscFormat2Erase_SinkHelper(value);

                    Int32 cookie = -1;
                    m_connectionPoint.Advise(iSink, out cookie);

                    // Save away the cookie.
                    iSink.Cookie = cookie;

                    // Store the interface in the hashtable. A duplicate delegate is unadvised again
                    // before the exception goes on, so no sink stays advised without its cookie.
                    try { m_aEventSinkHelpers.Add(iSink.UpdateDelegate, iSink); }
                    catch (ArgumentException) { m_connectionPoint.Unadvise(cookie); throw; }
                }
            }

            remove
            {
                lock (this)
                {
                    DiscFormat2Erase_SinkHelper iSink;

                    // Lookup the sink in the hashtable.
                    iSink = m_aEventSinkHelpers[value] as DiscFormat2Erase_SinkHelper;

                    // Remove the sink.
                    if (iSink != null)
                    {
                        m_connectionPoint.Unadvise(iSink.Cookie);
                        m_aEventSinkHelpers.Remove(iSink.UpdateDelegate);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called.
        /// </summary>
        ~DiscFormat2Erase_EventProvider()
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
                    foreach (DiscFormat2Erase_SinkHelper iSink in m_aEventSinkHelpers.Values)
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
    /// DiscFormat2Erase_SinkHelper is used to sink events from
    /// the compact disc erase media format.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DiscFormat2Erase_SinkHelper : DDiscFormat2EraseEvents
    {
        // Stores the connection point cookie value.
        private Int32 m_dwCookie;

        // Stores delegate to call when a method of the event
        // interface is invoked.
        private DiscFormat2Erase_EventHandler m_UpdateDelegate;

        // Constructor
        public DiscFormat2Erase_SinkHelper(DiscFormat2Erase_EventHandler
                 eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException("Delegate (callback function) cannot be null");
            }
            m_dwCookie = 0;
            m_UpdateDelegate = eventHandler;
        }

        /// <summary>
        /// Erase progress arrives as elapsed and estimated total seconds and is passed through
        /// unchanged.
        /// </summary>
        public void Update(Object sender,
                           Int32 elapsedSeconds,
                           Int32 estimatedTotalSeconds)
        {
            m_UpdateDelegate(sender, elapsedSeconds, estimatedTotalSeconds);
        }

        // Accessor methods
        public Int32 Cookie
        {
            set { m_dwCookie = value; }
            get { return m_dwCookie; }
        }
        public DiscFormat2Erase_EventHandler UpdateDelegate
        {
            set { m_UpdateDelegate = value; }
            get { return m_UpdateDelegate; }
        }
    }

    #endregion COM Event Helper
}
