/*
 * Routes notifications from a COM connection point to .NET delegates and manages the subscriptions
 * behind them. Each add_ method finds the connection point on first use, creates a fresh sink,
 * subscribes it with Advise, stores the returned cookie and one delegate in it, and keeps it in a
 * shared list. When the driver raises a notification, every subscribed sink receives it and
 * forwards it only if it holds a delegate of that kind. Each remove_ method unsubscribes the first
 * sink holding an equal delegate. Removing the last sink releases the connection point, so the
 * next add starts over.
 */
namespace RenroDex
{

using System;
using System.Threading;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// Sink object handed to the connection point. Each instance serves one subscription, so at most
/// one of its delegate fields is set and the other four notification methods do nothing.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IRDMOPOSEvents_SinkHelper :  _IRDMOPOSEvents
{
    /// <summary>
    /// Cookie returned by Advise for this sink; the remove_ methods pass it to Unadvise to end
    /// exactly this subscription and no other.
    /// </summary>
    public int m_dwCookie;
    public _IRDMOPOSEvents_DataEventEventHandler m_DataEventDelegate;
    public _IRDMOPOSEvents_DirectIOEventEventHandler m_DirectIOEventDelegate;
    public _IRDMOPOSEvents_ErrorEventEventHandler m_ErrorEventDelegate;
    public _IRDMOPOSEvents_OutputCompleteEventEventHandler m_OutputCompleteEventDelegate;
    public _IRDMOPOSEvents_StatusUpdateEventEventHandler m_StatusUpdateEventDelegate;
  
    /// <summary>
    /// Starts with no delegates, so every notification is ignored until the provider assigns one
    /// after Advise.
    /// </summary>
    internal _IRDMOPOSEvents_SinkHelper () 
    {
        m_dwCookie =  0;
        m_DataEventDelegate =  null;
        m_DirectIOEventDelegate =  null;
        m_ErrorEventDelegate =  null;
        m_OutputCompleteEventDelegate =  null;
        m_StatusUpdateEventDelegate =  null;
    }

public void DataEvent (int status)
{
    if (m_DataEventDelegate != null)
    {
        m_DataEventDelegate(status);
        
    }
    
}

/// <summary>
/// data and text are passed by reference, so a handler's changes flow back to the driver through
/// the COM call.
/// </summary>
public void DirectIOEvent (int eventNumber, ref int data, ref string text)
{
    if (m_DirectIOEventDelegate != null)
    {
        m_DirectIOEventDelegate(eventNumber, ref data, ref text);
        
    }
    
}

/// <summary>
/// A handler can set errorResponse and the new value goes back to the driver; with no handler it
/// stays as the driver passed it.
/// </summary>
public void ErrorEvent (int resultCode, int resultCodeExtended, int errorLocus, ref int errorResponse)
{
    if (m_ErrorEventDelegate != null)
    {
        m_ErrorEventDelegate(resultCode, resultCodeExtended, errorLocus, ref errorResponse);
        
    }
    
}

public void OutputCompleteEvent (int outputId)
{
    if (m_OutputCompleteEventDelegate != null)
    {
        m_OutputCompleteEventDelegate(outputId);
        
    }
    
}

public void StatusUpdateEvent (int status)
{
    if (m_StatusUpdateEventDelegate != null)
    {
        m_StatusUpdateEventDelegate(status);
        
    }
    
}
}

internal sealed partial class _IRDMOPOSEvents_EventProvider : _IRDMOPOSEvents_Event, IDisposable
{
  
  /// <summary>
  /// Set once by the constructor; Init asks it for the connection point.
  /// </summary>
  private IConnectionPointContainer m_ConnectionPointContainer;
  
  /// <summary>
  /// Sinks created by the add_ methods, in subscription order. It is null before the first add and
  /// again after the last remove.
  /// </summary>
  private ArrayList m_aEventSinkHelpers;
  
  /// <summary>
  /// Null means nothing is subscribed; the add_ methods test it to decide whether to call Init.
  /// </summary>
  private IConnectionPoint m_ConnectionPoint;
  
  /// <summary>
  /// Looks up the connection point for the fixed interface ID and starts an empty sink list. If the
  /// lookup throws, m_ConnectionPoint stays null, so the next add tries again.
  /// </summary>
  private void Init ()
    {
        Guid tmpIID = typeof(_IRDMOPOSEvents).GUID;
        m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out m_ConnectionPoint);
        m_aEventSinkHelpers =  new ArrayList();
    }
    
/// <summary>
/// The lock on this instance serializes every add_ and remove_ call, so Init runs once and the list
/// is never changed by two threads at the same time.
/// </summary>
public void add_DataEvent (_IRDMOPOSEvents_DataEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
                Init();
            _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  new _IRDMOPOSEvents_SinkHelper();
            // Advise runs before the delegate is assigned, so a notification that arrives in
            // between finds a null delegate in the sink and is dropped. If Advise throws, the sink
            // is never added to the list.
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
            tmpSinkHelper.m_DataEventDelegate = eventDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
   
/// <summary>
/// Unsubscribes only the first sink whose DataEvent delegate equals the argument. A delegate added
/// twice needs two calls, and one never added is ignored.
/// </summary>
public void remove_DataEvent (_IRDMOPOSEvents_DataEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            // The list is null before any add and after the last remove, so there is nothing to
            // unsubscribe.
            if ( (null == m_aEventSinkHelpers))
                return;
            int tmpCount =  m_aEventSinkHelpers.Count;
            for (int tmpInd =  0; (tmpInd < tmpCount); tmpInd++)
            {
                _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  ((_IRDMOPOSEvents_SinkHelper)(m_aEventSinkHelpers[tmpInd]));
                if ( (tmpSinkHelper.m_DataEventDelegate != null) 
                            && tmpSinkHelper.m_DataEventDelegate.Equals(eventDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(tmpInd);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    // tmpCount is the count before RemoveAt. With two sinks, removing one gives 2
                    // > 1 and the connection point stays. With one sink, 1 is not above 1, so the
                    // connection point is released and both fields are reset, which makes the next
                    // add run Init again.
                    if ((tmpCount > 1))
                            break;
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint =  null;
                    m_aEventSinkHelpers =  null;
                    break;
                }
                
            }
            
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
/// <summary>
/// Same steps as add_DataEvent, but the new sink stores a DirectIOEvent delegate.
/// </summary>
public void add_DirectIOEvent (_IRDMOPOSEvents_DirectIOEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
                Init();
            _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  new _IRDMOPOSEvents_SinkHelper();
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
            tmpSinkHelper.m_DirectIOEventDelegate = eventDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
   
/// <summary>
/// Same matching and teardown as remove_DataEvent, but it compares DirectIOEvent delegates.
/// </summary>
public void remove_DirectIOEvent (_IRDMOPOSEvents_DirectIOEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if ( (null == m_aEventSinkHelpers))
                return;
            int tmpCount =  m_aEventSinkHelpers.Count;
            for (int tmpInd =  0; (tmpInd < tmpCount); tmpInd++)
            {
                _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  ((_IRDMOPOSEvents_SinkHelper)(m_aEventSinkHelpers[tmpInd]));
                if ( (tmpSinkHelper.m_DirectIOEventDelegate != null) 
                            && tmpSinkHelper.m_DirectIOEventDelegate.Equals(eventDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(tmpInd);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    // The loop exits right after RemoveAt, so indices that shifted when the item
                    // was removed are never read.
                    if ((tmpCount > 1))
                            break;
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint =  null;
                    m_aEventSinkHelpers =  null;
                    break;
                }
                
            }
            
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
/// <summary>
/// Same steps as add_DataEvent, but the new sink stores an ErrorEvent delegate.
/// </summary>
public void add_ErrorEvent (_IRDMOPOSEvents_ErrorEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
                Init();
            _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  new _IRDMOPOSEvents_SinkHelper();
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
            tmpSinkHelper.m_ErrorEventDelegate = eventDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
   
/// <summary>
/// Same matching and teardown as remove_DataEvent, but it compares ErrorEvent delegates. Sinks of
/// other kinds count toward tmpCount, so the connection stays open while any subscription of any
/// kind remains.
/// </summary>
public void remove_ErrorEvent (_IRDMOPOSEvents_ErrorEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if ( (null == m_aEventSinkHelpers))
                return;
            int tmpCount =  m_aEventSinkHelpers.Count;
            for (int tmpInd =  0; (tmpInd < tmpCount); tmpInd++)
            {
                _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  ((_IRDMOPOSEvents_SinkHelper)(m_aEventSinkHelpers[tmpInd]));
                if ( (tmpSinkHelper.m_ErrorEventDelegate != null) 
                            && tmpSinkHelper.m_ErrorEventDelegate.Equals(eventDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(tmpInd);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if ((tmpCount > 1))
                            break;
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint =  null;
                    m_aEventSinkHelpers =  null;
                    break;
                }
                
            }
            
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
/// <summary>
/// Same steps as add_DataEvent, but the new sink stores an OutputCompleteEvent delegate.
/// </summary>
public void add_OutputCompleteEvent (_IRDMOPOSEvents_OutputCompleteEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
                Init();
            _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  new _IRDMOPOSEvents_SinkHelper();
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
            tmpSinkHelper.m_OutputCompleteEventDelegate = eventDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
   
/// <summary>
/// Same matching and teardown as remove_DataEvent, but it compares OutputCompleteEvent delegates.
/// </summary>
public void remove_OutputCompleteEvent (_IRDMOPOSEvents_OutputCompleteEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if ( (null == m_aEventSinkHelpers))
                return;
            int tmpCount =  m_aEventSinkHelpers.Count;
            for (int tmpInd =  0; (tmpInd < tmpCount); tmpInd++)
            {
                _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  ((_IRDMOPOSEvents_SinkHelper)(m_aEventSinkHelpers[tmpInd]));
                if ( (tmpSinkHelper.m_OutputCompleteEventDelegate != null) 
                            && tmpSinkHelper.m_OutputCompleteEventDelegate.Equals(eventDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(tmpInd);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if ((tmpCount > 1))
                            break;
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint =  null;
                    m_aEventSinkHelpers =  null;
                    break;
                }
                
            }
            
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
/// <summary>
/// Same steps as add_DataEvent, but the new sink stores a StatusUpdateEvent delegate.
/// </summary>
public void add_StatusUpdateEvent (_IRDMOPOSEvents_StatusUpdateEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
                Init();
            _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  new _IRDMOPOSEvents_SinkHelper();
            m_ConnectionPoint.Advise(tmpSinkHelper, out tmpSinkHelper.m_dwCookie);
            tmpSinkHelper.m_StatusUpdateEventDelegate = eventDelegate;
            m_aEventSinkHelpers.Add(tmpSinkHelper);
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
   
/// <summary>
/// Same matching and teardown as remove_DataEvent, but it compares StatusUpdateEvent delegates.
/// </summary>
public void remove_StatusUpdateEvent (_IRDMOPOSEvents_StatusUpdateEventEventHandler eventDelegate)
    {
        Monitor.Enter(this);
        try
        {
            if ( (null == m_aEventSinkHelpers))
                return;
            int tmpCount =  m_aEventSinkHelpers.Count;
            for (int tmpInd =  0; (tmpInd < tmpCount); tmpInd++)
            {
                _IRDMOPOSEvents_SinkHelper tmpSinkHelper =  ((_IRDMOPOSEvents_SinkHelper)(m_aEventSinkHelpers[tmpInd]));
                if ( (tmpSinkHelper.m_StatusUpdateEventDelegate != null) 
                            && tmpSinkHelper.m_StatusUpdateEventDelegate.Equals(eventDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(tmpInd);
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    if ((tmpCount > 1))
                            break;
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint =  null;
                    m_aEventSinkHelpers =  null;
                    break;
                }
                
            }
            
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
    
    
    
 
 /// <summary>
 /// The cast throws InvalidCastException if the object does not implement
 /// IConnectionPointContainer. No COM call is made until the first add.
 /// </summary>
 public  _IRDMOPOSEvents_EventProvider (object container)
 {
    m_ConnectionPointContainer = (IConnectionPointContainer) container;
 }

 public void Dispose()
 {
    // Invokes Finalize through reflection, which dispatches to any override, so finalizer logic
    // runs now. SuppressFinalize then stops the garbage collector from running it a second time.
    typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    System.GC.SuppressFinalize(this);
 }

 }
}
