/*
 * Wraps a COM scanner control as a .NET class whose members have no managed bodies. Each extern
 * call is handed by the runtime to the COM object's dispatch member with the listed DispId, and
 * arguments and results are marshaled as the attributes state: BStr for strings, VARIANT for
 * object. Paired get_/set_ methods that share one DispId form indexed properties keyed by their
 * leading arguments. Notifications from the device come back through five extern events, whose
 * handler delegates are declared with the _IRDMOPOSEvents interface.
 */
namespace RenroDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes new RDMOPOSClass() create the COM object registered under
    /// that class ID rather than a managed object. TypeLibType 2 is TypeLibTypeFlags.FCanCreate.
    /// ClassInterfaceType.None means no class interface is generated. ComSourceInterfaces names
    /// _IRDMOPOSEvents as the outgoing interface, and the doubled null ends that list.
    /// </summary>
    [ComImport]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(((short)(2)))]
    [GuidAttribute("122FEF1E-2444-4DE5-A47E-762465C26606")]
    [ComSourceInterfacesAttribute("RenroDex._IRDMOPOSEvents\0\0")]
    public class RDMOPOSClass : IRDMOPOS, RDMOPOS, _IRDMOPOSEvents_Event {
        
        /// <summary>
        /// Getter half of an indexed property that shares DispId 48 with set_OCRANumeric; NumericID
        /// selects which value is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern short get_OCRANumeric(short NumericID);

        /// <summary>
        /// Setter for the same DispId 48 property; the new value comes last, after the index, as
        /// COM orders property-put arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern void set_OCRANumeric(short NumericID, [In()] short pOCRANumeric);

        /// <summary>
        /// Indexed by a zone ID string; the BStr result is converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(49)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_OCRARecognitionResult([MarshalAs(UnmanagedType.BStr)] string ZoneID);

        /// <summary>
        /// Indexed property keyed by three values; the VARIANT result arrives as object, so callers
        /// must cast it to whatever type the device returns for that item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_vConfig(ConfigItemEnum CfgItem, int CfgDirective, int CfgOption);

        /// <summary>
        /// Writes the same CfgItem/CfgDirective/CfgOption slot that get_vConfig reads; the runtime
        /// type of pvConfig decides the VARIANT type that is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern void set_vConfig(ConfigItemEnum CfgItem, int CfgDirective, int CfgOption, [In()] [MarshalAs(UnmanagedType.Struct)] object pvConfig);
        
        /// <summary>
        /// TypeLibFunc 64 is TypeLibFuncFlags.FHidden, so this method and the other hidden SO
        /// methods up to SOProcessID are hidden from type browsers. The first five take the same
        /// parameters as the five _IRDMOPOSEvents methods, one for one (SOData matches DataEvent,
        /// and so on).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61)]
        [TypeLibFuncAttribute(((short)(64)))]
        public virtual extern void SOData([In()] int Status);
        
        /// <summary>
        /// pData and pString are in/out: the callee may replace them, and the caller sees the new
        /// values after return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(62)]
        [TypeLibFuncAttribute(((short)(64)))]
        public virtual extern void SODirectIO([In()] int EventNumber, [In()] [Out()] ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);
        
        /// <summary>
        /// pErrorResponse is in/out, so any value the callee writes is visible to the caller
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        [TypeLibFuncAttribute(((short)(64)))]
        public virtual extern void SOError([In()] int ResultCode, [In()] int ResultCodeExtended, [In()] int ErrorLocus, [In()] [Out()] ref int pErrorResponse);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64)]
        [TypeLibFuncAttribute(((short)(64)))]
        public virtual extern void SOOutputComplete([In()] int OutputID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65)]
        [TypeLibFuncAttribute(((short)(64)))]
        public virtual extern void SOStatusUpdate([In()] int Data);
        
        /// <summary>
        /// Unlike the other hidden SO methods, this one has no event counterpart and returns an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        [TypeLibFuncAttribute(((short)(64)))]
        public virtual extern int SOProcessID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(67)]
        public virtual extern int CheckHealth([In()] int Level);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(68)]
        public virtual extern int ClaimDevice([In()] int Timeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(69)]
        public virtual extern int ClearInput();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        public virtual extern int ClearOutput();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(71)]
        public virtual extern int Close();
        
        /// <summary>
        /// Command is sent as given; pData and pString travel both ways, as in SODirectIO.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        public virtual extern int DirectIO([In()] int Command, [In()] [Out()] ref int pData, [MarshalAs(UnmanagedType.BStr)] ref string pString);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        public virtual extern int Open([In()] [MarshalAs(UnmanagedType.BStr)] string DeviceName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(74)]
        public virtual extern int ReleaseDevice();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(75)]
        public virtual extern int BeginInsertion([In()] int Timeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(76)]
        public virtual extern int BeginRemoval([In()] int Timeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(77)]
        public virtual extern int EndInsertion();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(78)]
        public virtual extern int EndRemoval();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(79)]
        public virtual extern int DeleteStoredImage(int Block, [MarshalAs(UnmanagedType.BStr)] string ImageID);
        
        /// <summary>
        /// C# callers may omit the two Optional parameters, in which case false and 0 are passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        public virtual extern int FtpImageUpload(int SessionDescriptor, [System.Runtime.InteropServices.OptionalAttribute()] bool ByBatch, [System.Runtime.InteropServices.OptionalAttribute()] short SendOption);
        
        /// <summary>
        /// Unlike vConfig, no CfgOption is given; pCfgString and pCfgBytes are returned through
        /// ref, as SetConfiguration's CfgString and CfgBytes are passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern int GetConfiguration(ConfigItemEnum CfgItem, int CfgDirective, [MarshalAs(UnmanagedType.BStr)] ref string pCfgString, ref int pCfgBytes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern int GetImage(int Block, [System.Runtime.InteropServices.OptionalAttribute()] bool HeaderOnly);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(83)]
        public virtual extern int GetStoredImage(int Block, [MarshalAs(UnmanagedType.BStr)] string ImageID, [System.Runtime.InteropServices.OptionalAttribute()] bool HeaderOnly);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(84)]
        public virtual extern int OCRAZoneAdd([MarshalAs(UnmanagedType.BStr)] string ZoneID, short x, short y, short w, short h, short Orientation, bool StoreInTiff);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(85)]
        public virtual extern int OCRAZoneClear([MarshalAs(UnmanagedType.BStr)] string ZoneID);
        
        /// <summary>
        /// pvBuffer is a VARIANT passed by reference, so the callee may replace the object.
        /// nBufferSz is sent separately and is not derived from pvBuffer here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(86)]
        public virtual extern int ScannerPrint([MarshalAs(UnmanagedType.Struct)] ref object pvBuffer, int nBufferSz);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(87)]
        public virtual extern int SetConfiguration(ConfigItemEnum CfgItem, int CfgDirective, [MarshalAs(UnmanagedType.BStr)] string CfgString, int CfgBytes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(88)]
        public virtual extern int SaveImage(int Block);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(91)]
        public virtual extern short get_OCRConfidenceResult([MarshalAs(UnmanagedType.BStr)] string ZoneID, short CharacterPosition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(93)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_OCRRecognitionResult([MarshalAs(UnmanagedType.BStr)] string ZoneID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(94)]
        public virtual extern int OCRZoneAdd(short OCRType, [MarshalAs(UnmanagedType.BStr)] string ZoneID, short x, short y, short w, short h, short Orientation, bool StoreInTiff);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(95)]
        public virtual extern int OCRZoneClear([MarshalAs(UnmanagedType.BStr)] string ZoneID);
        
        /// <summary>
        /// pv is a VARIANT passed by reference, so whatever the callee stores there replaces the
        /// caller's object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(96)]
        public virtual extern int PortCRead([MarshalAs(UnmanagedType.Struct)] ref object pv, short Count);
        
        /// <summary>
        /// v is passed by value, so unlike PortCRead the callee cannot hand back a replacement
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(97)]
        public virtual extern int PortCWrite([MarshalAs(UnmanagedType.Struct)] object v, int nBufferSz);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern int FRANKRegionOverride(short Offset, short Length);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(109)]
        public virtual extern int PortCWriteRead([MarshalAs(UnmanagedType.Struct)] object vBuffer, int Wait, int ReadCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        public virtual extern int VtcUpdate([MarshalAs(UnmanagedType.BStr)] string TerminalID, [MarshalAs(UnmanagedType.BStr)] string TerminalModel, [MarshalAs(UnmanagedType.BStr)] string ApplicationID, [MarshalAs(UnmanagedType.BStr)] string ModemPhonenumber);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        public virtual extern int VtcUpdateAbort();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(115)]
        public virtual extern int RcpUpdate([MarshalAs(UnmanagedType.BStr)] string Rcp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(116)]
        public virtual extern int RcpUpdateAbort();

        /// <summary>
        /// Each Msr getter from here on takes a TrackID index and returns a BStr as a managed
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(119)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MsrPrimaryAccountNumber(int TrackID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(120)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MsrTrackData(int TrackID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(121)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MsrAdditionalData(int TrackID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(122)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MsrDiscretionaryData(int TrackID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(128)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MsrExpirationDate(int TrackID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(129)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MsrServiceCode(int TrackID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131)]
        public virtual extern int GenerateIRN();
        
        /// <summary>
        /// Takes a DeviceCapabilityEnum value; ScanningModeEnum points callers here before they
        /// choose high-speed mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(133)]
        public virtual extern bool CanDo([In()] DeviceCapabilityEnum nCapability);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(147)]
        public virtual extern int PurgeEndorserCartridge([In()] EndorserPurgeLevelEnum purgelevel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(148)]
        public virtual extern int ResetEndorserInkLevel();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(150)]
        public virtual extern int get_IQAResults(ImageSurfaceEnum Surface);

        /// <summary>
        /// Read-only indexed property: there is no matching set_ method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(151)]
        public virtual extern bool get_IsScannerLicensed(LicenseIdEnum LicenseId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(152)]
        public virtual extern void SuspendDoubleFeedDetection();

        /// <summary>
        /// Indexed by WarningNumber, and paired with set_HandleWarningAsError through DispId 153.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(153)]
        public virtual extern bool get_HandleWarningAsError(int WarningNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(153)]
        public virtual extern void set_HandleWarningAsError(int WarningNumber, [In()] bool pTreatAsError);
        
        /// <summary>
        /// DocEdge selects the leading or trailing document edge as the reference for x and y; cx
        /// and cy follow as the zone size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(159)]
        public virtual extern bool SetVirtualEndorsementZone([In()] VEndorsementReferenceEdgeEnum DocEdge, [In()] int x, [In()] int y, [In()] int cx, [In()] int cy);
        
        /// <summary>
        /// Mirrors SetVirtualEndorsementZone, returning edge, position and size through out
        /// parameters in the same order; being out, they need no initial values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(160)]
        public virtual extern bool GetVirtualEndorsementZone(out VEndorsementReferenceEdgeEnum pDocEdge, out int px, out int py, out int pcx, out int pcy);
        
        /// <summary>
        /// The add and remove accessors of these extern events have no managed body. Subscribing
        /// goes through the runtime's COM event support for the source interface named on the
        /// class, and handlers run when the COM object fires the event with the same DispId name.
        /// </summary>
        public virtual extern event _IRDMOPOSEvents_DataEventEventHandler DataEvent;
        
        public virtual extern event _IRDMOPOSEvents_DirectIOEventEventHandler DirectIOEvent;
        
        public virtual extern event _IRDMOPOSEvents_ErrorEventEventHandler ErrorEvent;
        
        public virtual extern event _IRDMOPOSEvents_OutputCompleteEventEventHandler OutputCompleteEvent;
        
        public virtual extern event _IRDMOPOSEvents_StatusUpdateEventEventHandler StatusUpdateEvent;
    }
}
