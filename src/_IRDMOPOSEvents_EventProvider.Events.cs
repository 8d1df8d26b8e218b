/*
 * The provider's other part: the interface's five events, each joined to its add_ and remove_
 * method, and the finalizer that Dispose runs.
 */
namespace RenroDex
{

using System;
using System.Threading;
using System.Runtime.InteropServices;

internal sealed partial class _IRDMOPOSEvents_EventProvider
{
event _IRDMOPOSEvents_DataEventEventHandler _IRDMOPOSEvents_Event.DataEvent
{
    add { add_DataEvent(value); }
    remove { remove_DataEvent(value); }
}

event _IRDMOPOSEvents_DirectIOEventEventHandler _IRDMOPOSEvents_Event.DirectIOEvent
{
    add { add_DirectIOEvent(value); }
    remove { remove_DirectIOEvent(value); }
}

event _IRDMOPOSEvents_ErrorEventEventHandler _IRDMOPOSEvents_Event.ErrorEvent
{
    add { add_ErrorEvent(value); }
    remove { remove_ErrorEvent(value); }
}

event _IRDMOPOSEvents_OutputCompleteEventEventHandler _IRDMOPOSEvents_Event.OutputCompleteEvent
{
    add { add_OutputCompleteEvent(value); }
    remove { remove_OutputCompleteEvent(value); }
}

event _IRDMOPOSEvents_StatusUpdateEventEventHandler _IRDMOPOSEvents_Event.StatusUpdateEvent
{
    add { add_StatusUpdateEvent(value); }
    remove { remove_StatusUpdateEvent(value); }
}

/// <summary>
/// Unadvises every sink still in the list and releases the connection point, as the last remove
/// does, so the next add starts over. It never throws.
/// </summary>
~_IRDMOPOSEvents_EventProvider ()
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint != null)
            {
                foreach (_IRDMOPOSEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            m_ConnectionPoint =  null;
            m_aEventSinkHelpers =  null;
            Monitor.Exit(this);
        }
    }
}
}
