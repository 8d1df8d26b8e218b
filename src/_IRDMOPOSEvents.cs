/*
 * Declares the outgoing interface through which the scanner control raises its events, along with
 * one delegate per event carrying the same parameters. The event members of RDMOPOSClass use these
 * delegates as their handler types. InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch, so
 * calls arrive by DispId 1 to 5 rather than through a vtable.
 */
namespace RenroDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 4096 is TypeLibTypeFlags.FDispatchable.
    /// </summary>
    [ComImport]
    [TypeLibTypeAttribute(((short)(4096)))]
    [InterfaceTypeAttribute(((short)(2)))]
    [GuidAttribute("23780D3F-2B37-4BF1-8ED6-2EB2872F4AE3")]
    public interface _IRDMOPOSEvents {
        
        /// <summary>
        /// PreserveSig keeps the COM signature as written, so a failure HRESULT is not turned into
        /// an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DataEvent([In()] int Status);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DirectIOEvent([In()] int EventNumber, [In()] [Out()] ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);
        
        /// <summary>
        /// pErrorResponse is in/out: a handler can change it, and the new value goes back to the
        /// event source.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ErrorEvent([In()] int ResultCode, [In()] int ResultCodeExtended, [In()] int ErrorLocus, [In()] [Out()] ref int pErrorResponse);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OutputCompleteEvent([In()] int OutputID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void StatusUpdateEvent([In()] int Data);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM; they serve managed handlers only.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRDMOPOSEvents_DataEventEventHandler([In()] int Status);

    [ComVisible(false)]
    public delegate void _IRDMOPOSEvents_DirectIOEventEventHandler([In()] int EventNumber, [In()] [Out()] ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);

    [ComVisible(false)]
    public delegate void _IRDMOPOSEvents_ErrorEventEventHandler([In()] int ResultCode, [In()] int ResultCodeExtended, [In()] int ErrorLocus, [In()] [Out()] ref int pErrorResponse);

    [ComVisible(false)]
    public delegate void _IRDMOPOSEvents_OutputCompleteEventEventHandler([In()] int OutputID);

    [ComVisible(false)]
    public delegate void _IRDMOPOSEvents_StatusUpdateEventEventHandler([In()] int Data);
}
