/*
 * Exposes the control's five notifications as .NET events over its COM event interface.
 */
namespace RenroDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The attribute pairs the source interface with the provider class that carries each
    /// subscription to the control's connection point.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterfaceAttribute(typeof(_IRDMOPOSEvents), typeof(_IRDMOPOSEvents_EventProvider))]
    public interface _IRDMOPOSEvents_Event {
        
        event _IRDMOPOSEvents_DataEventEventHandler DataEvent;
        
        event _IRDMOPOSEvents_DirectIOEventEventHandler DirectIOEvent;
        
        event _IRDMOPOSEvents_ErrorEventEventHandler ErrorEvent;
        
        event _IRDMOPOSEvents_OutputCompleteEventEventHandler OutputCompleteEvent;
        
        event _IRDMOPOSEvents_StatusUpdateEventEventHandler StatusUpdateEvent;
    }
}
