/*
 * Declares a managed view of the COM interface IRDMOPOS, plus four small enumerations, so .NET
 * code can call a COM object through the runtime's COM wrapper. Each interface member has a
 * dispatch ID and is marked InternalCall, so the runtime supplies the body and forwards the call
 * to the COM object. With no InterfaceType attribute the interface is treated as dual, so the
 * declaration order of members must follow the native vtable. Strings cross as BSTRs and object
 * values as VARIANTs, while indexed COM properties appear as get_/set_ method pairs sharing one
 * dispatch ID. The compiler warning for public members without XML documentation is switched off
 * here and restored at the end.
 */
#pragma warning disable CS1591

namespace RenroDex
{
    
    
    /// <summary>
    /// The IRDMOPOS interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("E169AF41-8475-4F18-8E1A-7EF4FB4F3F66")]
    public interface IRDMOPOS
    {
        
        /// <summary>
        /// get_OCRANumeric and set_OCRANumeric read and write one indexed COM property. Both use
        /// dispatch ID 48, and the COM side tells them apart by invoke kind (property get versus
        /// put), so they are declared as plain methods rather than a C# property. The value is a
        /// 16-bit short selected by NumericID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short get_OCRANumeric(short NumericID);
        
        /// <summary>
        /// Put half of the property above; pOCRANumeric is the new value and is marked In, so it is
        /// only sent and never copied back. Keep it directly after its getter, because vtable slots
        /// follow declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_OCRANumeric(short NumericID, [System.Runtime.InteropServices.InAttribute()] short pOCRANumeric);
        
        /// <summary>
        /// Reads the property value for the zone named by ZoneID. Both the argument and the result
        /// cross as BSTRs, so a null ZoneID is sent as a null BSTR and the returned BSTR becomes a
        /// new managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_OCRARecognitionResult([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZoneID);
        
        /// <summary>
        /// Getter of an indexed property keyed by three arguments: a ConfigItemEnum item and two
        /// ints. The value comes back as a VARIANT, so the managed object's runtime type depends on
        /// the variant type the COM object stores. For example, VT_I4 arrives as a boxed int and
        /// VT_BSTR as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_vConfig(RenroDex.ConfigItemEnum CfgItem, int CfgDirective, int CfgOption);
        
        /// <summary>
        /// Setter for the same three-key property, sharing dispatch ID 55. pvConfig is converted to
        /// a VARIANT on the way in, so its managed type decides the variant type; for example, a
        /// string becomes VT_BSTR and an int becomes VT_I4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_vConfig(RenroDex.ConfigItemEnum CfgItem, int CfgDirective, int CfgOption, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvConfig);
        
        /// <summary>
        /// SOData through SOProcessID carry TypeLibFunc flag 64, which is kept as metadata and does
        /// not change how a call is marshaled. SOData passes a single In int and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SOData([System.Runtime.InteropServices.InAttribute()] int Status);
        
        /// <summary>
        /// SODirectIO sends EventNumber by value and passes two arguments by reference. pData is
        /// marked In and Out, so the int is copied to the callee and its possibly changed value is
        /// copied back. pString travels as a BSTR pointer, and any replacement string the callee
        /// makes becomes the caller's new string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SODirectIO([System.Runtime.InteropServices.InAttribute()] int EventNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int pData, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pString);
        
        /// <summary>
        /// SOError hands three In ints to the COM object and passes pErrorResponse by reference.
        /// Whatever value the callee writes there is visible in the caller's variable after the
        /// call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SOError([System.Runtime.InteropServices.InAttribute()] int ResultCode, [System.Runtime.InteropServices.InAttribute()] int ResultCodeExtended, [System.Runtime.InteropServices.InAttribute()] int ErrorLocus, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int pErrorResponse);
        
        /// <summary>
        /// SOOutputComplete passes OutputID one way only, marked In, and returns void.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SOOutputComplete([System.Runtime.InteropServices.InAttribute()] int OutputID);
        
        /// <summary>
        /// SOStatusUpdate, like SOData, takes one In int and returns void. It has its own dispatch
        /// ID 65, which late-bound callers use to reach it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SOStatusUpdate([System.Runtime.InteropServices.InAttribute()] int Data);
        
        /// <summary>
        /// SOProcessID takes no arguments and returns an int, which is the COM method's retval
        /// rather than its HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SOProcessID();
        
        /// <summary>
        /// No member here uses PreserveSig. So for each int, bool or string return, the value is
        /// the COM method's final retval parameter, and a failing HRESULT surfaces as a
        /// COMException or mapped .NET exception instead of a return value. CheckHealth sends Level
        /// as an In int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CheckHealth([System.Runtime.InteropServices.InAttribute()] int Level);
        
        /// <summary>
        /// ClaimDevice passes Timeout as a 32-bit In value, so the largest value it can carry is
        /// 2147483647.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ClaimDevice([System.Runtime.InteropServices.InAttribute()] int Timeout);
        
        /// <summary>
        /// ClearInput takes no arguments and returns the int retval for dispatch ID 69.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ClearInput();
        
        /// <summary>
        /// ClearOutput mirrors ClearInput with dispatch ID 70. Swapping the two declarations would
        /// swap their vtable slots and send each call to the other method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ClearOutput();
        
        /// <summary>
        /// Close takes no arguments. Nothing in this declaration enforces an order among Open,
        /// ClaimDevice, ReleaseDevice and Close, so calls made out of order reach the COM object
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Close();
        
        /// <summary>
        /// DirectIO has the same in/out shape as SODirectIO: Command goes in, pData is copied in
        /// and back, and pString is a BSTR passed by reference. A null pString is sent as a null
        /// BSTR, and the caller may receive a non-null string back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int DirectIO([System.Runtime.InteropServices.InAttribute()] int Command, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int pData, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pString);
        
        /// <summary>
        /// Open sends DeviceName as a BSTR marked In, so the COM object gets its own copy and
        /// nothing flows back into the managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Open([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DeviceName);
        
        /// <summary>
        /// ReleaseDevice takes no arguments and returns the int retval for dispatch ID 74.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ReleaseDevice();
        
        /// <summary>
        /// BeginInsertion and BeginRemoval each take a single In Timeout int. EndInsertion and
        /// EndRemoval, declared after them, take none, and all four keep ascending dispatch IDs 75
        /// to 78.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginInsertion([System.Runtime.InteropServices.InAttribute()] int Timeout);
        
        /// <summary>
        /// BeginRemoval shares BeginInsertion's shape but has its own dispatch ID 76 and vtable
        /// slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginRemoval([System.Runtime.InteropServices.InAttribute()] int Timeout);
        
        /// <summary>
        /// EndInsertion takes no arguments and returns the int retval for dispatch ID 77.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EndInsertion();
        
        /// <summary>
        /// EndRemoval takes no arguments and returns the int retval for dispatch ID 78.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EndRemoval();
        
        /// <summary>
        /// DeleteStoredImage takes a Block number and an ImageID BSTR, the same pair GetStoredImage
        /// accepts below, so one ImageID value can be passed to both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int DeleteStoredImage(int Block, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageID);
        
        /// <summary>
        /// FtpImageUpload marks ByBatch and SendOption as Optional. A C# caller may omit them, and
        /// because no DefaultParameterValue is given, the compiler passes the type defaults: false
        /// and 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int FtpImageUpload(int SessionDescriptor, [System.Runtime.InteropServices.OptionalAttribute()] bool ByBatch, [System.Runtime.InteropServices.OptionalAttribute()] short SendOption);
        
        /// <summary>
        /// GetConfiguration passes pCfgString and pCfgBytes by reference. The COM object can
        /// replace both the string and the int, and the new values land in the caller's variables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetConfiguration(RenroDex.ConfigItemEnum CfgItem, int CfgDirective, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pCfgString, ref int pCfgBytes);
        
        /// <summary>
        /// GetImage takes a Block number and an Optional HeaderOnly bool that is false when
        /// omitted. As the COM interop default, the bool crosses as a VARIANT_BOOL, so true is sent
        /// as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetImage(int Block, [System.Runtime.InteropServices.OptionalAttribute()] bool HeaderOnly);
        
        /// <summary>
        /// GetStoredImage puts the ImageID BSTR between Block and HeaderOnly. A caller may omit
        /// HeaderOnly but must supply Block and ImageID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetStoredImage(int Block, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageID, [System.Runtime.InteropServices.OptionalAttribute()] bool HeaderOnly);
        
        /// <summary>
        /// OCRAZoneAdd describes a rectangle with x, y, w and h as 16-bit shorts, so each is
        /// limited to -32768..32767. An int must be cast to fit, and in an unchecked context a
        /// value such as 40000 wraps to -25536. The zone is named by ZoneID, the same key
        /// OCRAZoneClear and get_OCRARecognitionResult take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OCRAZoneAdd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZoneID, short x, short y, short w, short h, short Orientation, bool StoreInTiff);
        
        /// <summary>
        /// OCRAZoneClear takes only the ZoneID BSTR. Any failure reported as an HRESULT arrives as
        /// an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OCRAZoneClear([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZoneID);
        
        /// <summary>
        /// ScannerPrint passes pvBuffer as a VARIANT by reference, together with nBufferSz. The
        /// size is sent separately and is not derived from pvBuffer. A byte array placed in
        /// pvBuffer goes as a SAFEARRAY variant, and the variable may hold a different object after
        /// the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ScannerPrint([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pvBuffer, int nBufferSz);
        
        /// <summary>
        /// SetConfiguration takes the same ConfigItemEnum item and directive as GetConfiguration.
        /// Here CfgString and CfgBytes are passed by value, so nothing is copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetConfiguration(RenroDex.ConfigItemEnum CfgItem, int CfgDirective, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CfgString, int CfgBytes);
        
        /// <summary>
        /// SaveImage takes only a Block number, the same int parameter GetImage and the
        /// stored-image methods use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveImage(int Block);
        
        /// <summary>
        /// get_OCRConfidenceResult is a read-only indexed property with two keys, ZoneID and a
        /// 16-bit CharacterPosition, and returns a short. No setter with dispatch ID 91 is
        /// declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short get_OCRConfidenceResult([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZoneID, short CharacterPosition);
        
        /// <summary>
        /// get_OCRRecognitionResult returns a BSTR for ZoneID, with the same string marshaling as
        /// get_OCRARecognitionResult but its own dispatch ID 93.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_OCRRecognitionResult([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZoneID);
        
        /// <summary>
        /// OCRZoneAdd takes the OCRAZoneAdd parameter list with an extra OCRType short in front.
        /// The remaining arguments keep their order after it, so converting a call from OCRAZoneAdd
        /// only needs OCRType inserted first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OCRZoneAdd(short OCRType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZoneID, short x, short y, short w, short h, short Orientation, bool StoreInTiff);
        
        /// <summary>
        /// OCRZoneClear takes a ZoneID BSTR, the same key type passed to OCRZoneAdd.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OCRZoneClear([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ZoneID);
        
        /// <summary>
        /// PortCRead passes pv as a VARIANT by reference with a 16-bit Count, so Count cannot
        /// exceed 32767. Whatever the COM object places in the variant replaces the caller's object
        /// after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PortCRead([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pv, short Count);
        
        /// <summary>
        /// PortCWrite passes v by value as a VARIANT with an int size. Unlike PortCRead, nothing is
        /// copied back into the caller's object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PortCWrite([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object v, int nBufferSz);
        
        /// <summary>
        /// FRANKRegionOverride takes Offset and Length as 16-bit shorts, so each can be at most
        /// 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int FRANKRegionOverride(short Offset, short Length);
        
        /// <summary>
        /// PortCWriteRead sends vBuffer by value as a VARIANT, along with the Wait and ReadCount
        /// ints. No parameter is by reference, so the int retval is the only value that comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PortCWriteRead([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vBuffer, int Wait, int ReadCount);
        
        /// <summary>
        /// VtcUpdate passes four BSTRs in the order TerminalID, TerminalModel, ApplicationID,
        /// ModemPhonenumber. All are plain strings, so only their position tells them apart, and
        /// swapping two still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int VtcUpdate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TerminalID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TerminalModel, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ApplicationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ModemPhonenumber);
        
        /// <summary>
        /// VtcUpdateAbort takes no arguments and sits next to VtcUpdate at dispatch ID 113.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int VtcUpdateAbort();
        
        /// <summary>
        /// RcpUpdate sends one BSTR, Rcp, and returns an int retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RcpUpdate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Rcp);
        
        /// <summary>
        /// RcpUpdateAbort takes no arguments, matching the shape of VtcUpdateAbort.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RcpUpdateAbort();
        
        /// <summary>
        /// From here to get_MsrServiceCode, each get_Msr accessor is a read-only indexed property
        /// keyed by an int TrackID. Each returns a BSTR converted to a new managed string, has its
        /// own dispatch ID, and has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(119)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MsrPrimaryAccountNumber(int TrackID);
        
        /// <summary>
        /// get_MsrTrackData reads the string for TrackID under dispatch ID 120.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MsrTrackData(int TrackID);
        
        /// <summary>
        /// get_MsrAdditionalData reads the string for TrackID under dispatch ID 121.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MsrAdditionalData(int TrackID);
        
        /// <summary>
        /// get_MsrDiscretionaryData reads the string for TrackID under dispatch ID 122.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MsrDiscretionaryData(int TrackID);
        
        /// <summary>
        /// get_MsrExpirationDate returns a string, not a DateTime, so any parsing is up to the
        /// caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MsrExpirationDate(int TrackID);
        
        /// <summary>
        /// get_MsrServiceCode also returns a string for TrackID, under dispatch ID 129.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MsrServiceCode(int TrackID);
        
        /// <summary>
        /// GenerateIRN takes no arguments and returns an int retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(131)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GenerateIRN();
        
        /// <summary>
        /// CanDo returns bool rather than int: the VARIANT_BOOL retval is turned into true or
        /// false. nCapability is a DeviceCapabilityEnum and is passed as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(133)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CanDo([System.Runtime.InteropServices.InAttribute()] RenroDex.DeviceCapabilityEnum nCapability);
        
        /// <summary>
        /// PurgeEndorserCartridge passes an EndorserPurgeLevelEnum marked In. The value is sent as
        /// an integer, so a value cast from an int outside the named members still reaches the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(147)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PurgeEndorserCartridge([System.Runtime.InteropServices.InAttribute()] RenroDex.EndorserPurgeLevelEnum purgelevel);
        
        /// <summary>
        /// ResetEndorserInkLevel takes no arguments and returns the int retval for dispatch ID 148.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ResetEndorserInkLevel();
        
        /// <summary>
        /// get_IQAResults is an indexed property read keyed by ImageSurfaceEnum and returning an
        /// int. The enum names only Front (0) and Back (1).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_IQAResults(RenroDex.ImageSurfaceEnum Surface);
        
        /// <summary>
        /// get_IsScannerLicensed is keyed by LicenseIdEnum, whose named values run from 0 to 2, and
        /// returns its retval as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(151)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_IsScannerLicensed(RenroDex.LicenseIdEnum LicenseId);
        
        /// <summary>
        /// SuspendDoubleFeedDetection takes no arguments and returns void. A failing HRESULT is its
        /// only failure signal and shows up as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(152)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SuspendDoubleFeedDetection();
        
        /// <summary>
        /// get_HandleWarningAsError and set_HandleWarningAsError form one indexed bool property
        /// keyed by WarningNumber, sharing dispatch ID 153.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(153)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_HandleWarningAsError(int WarningNumber);
        
        /// <summary>
        /// Setter half of that property. pTreatAsError is In only and travels as a VARIANT_BOOL,
        /// with true sent as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(153)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_HandleWarningAsError(int WarningNumber, [System.Runtime.InteropServices.InAttribute()] bool pTreatAsError);
        
        /// <summary>
        /// SetVirtualEndorsementZone sends a reference edge and an x, y, cx, cy rectangle, all In.
        /// The rectangle uses 32-bit ints, unlike the short coordinates of OCRAZoneAdd, and the
        /// method returns a bool retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(159)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetVirtualEndorsementZone([System.Runtime.InteropServices.InAttribute()] RenroDex.VEndorsementReferenceEdgeEnum DocEdge, [System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, [System.Runtime.InteropServices.InAttribute()] int cx, [System.Runtime.InteropServices.InAttribute()] int cy);
        
        /// <summary>
        /// GetVirtualEndorsementZone returns the same five values through out parameters, which are
        /// marshaled only from the COM object back to the caller. C# therefore needs no initial
        /// values for them, and the bool retval comes back separately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(160)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetVirtualEndorsementZone(out RenroDex.VEndorsementReferenceEdgeEnum pDocEdge, out int px, out int py, out int pcx, out int pcy);
    }

    /// <summary>
    /// The ImageOptionsEnum enumeration.
    /// </summary>
    public enum ImageOptionsEnum
    {

        /// <summary>
        /// The ImageOptions_Surface_Front enumeration value.
        /// </summary>
        ImageOptions_Surface_Front = 2,

        /// <summary>
        /// The ImageOptions_Surface_Back enumeration value.
        /// </summary>
        ImageOptions_Surface_Back = 4,

        /// <summary>
        /// The ImageOptions_Compression_None enumeration value.
        /// </summary>
        ImageOptions_Compression_None = 256,

        /// <summary>
        /// The ImageOptions_Compression_G4 enumeration value.
        /// </summary>
        ImageOptions_Compression_G4 = 512,

        /// <summary>
        /// The ImageOptions_Compression_Jpeg enumeration value.
        /// </summary>
        ImageOptions_Compression_Jpeg = 1024,

        /// <summary>
        /// The ImageOptions_Dpi_100 enumeration value.
        /// </summary>
        ImageOptions_Dpi_100 = 4096,

        /// <summary>
        /// The ImageOptions_Dpi_200 enumeration value.
        /// </summary>
        ImageOptions_Dpi_200 = 8192,

        /// <summary>
        /// The ImageOptions_Color_BiLevel enumeration value.
        /// </summary>
        ImageOptions_Color_BiLevel = 65536,

        /// <summary>
        /// The ImageOptions_Color_Grayscale enumeration value.
        /// </summary>
        ImageOptions_Color_Grayscale = 131072,

        /// <summary>
        /// The ImageOptions_Format_Tiff enumeration value.
        /// </summary>
        ImageOptions_Format_Tiff = 1048576,

        /// <summary>
        /// The ImageOptions_Format_Dib enumeration value.
        /// </summary>
        ImageOptions_Format_Dib = 2097152,

        /// <summary>
        /// The ImageOptions_Format_Bmp enumeration value.
        /// </summary>
        ImageOptions_Format_Bmp = 4194304,

        /// <summary>
        /// The ImageOptions_Format_Raw enumeration value.
        /// </summary>
        ImageOptions_Format_Raw = 8388608,

        /// <summary>
        /// The ImageOptions_PostProcess enumeration value.
        /// </summary>
        ImageOptions_PostProcess = 16777216,

        /// <summary>
        /// The ImageOptions_AutoGet enumeration value.
        /// </summary>
        ImageOptions_AutoGet = 1,
    }

    /// <summary>
    /// The ImageSurfaceEnum enumeration.
    /// </summary>
    public enum ImageSurfaceEnum
    {

        /// <summary>
        /// The ImageSurface_Front enumeration value.
        /// </summary>
        ImageSurface_Front = 0,

        /// <summary>
        /// The ImageSurface_Back enumeration value.
        /// </summary>
        ImageSurface_Back = 1,
    }

    /// <summary>
    /// The LicenseIdEnum enumeration.
    /// </summary>
    public enum LicenseIdEnum
    {

        /// <summary>
        /// The LicenseId_OCRA_NumericOnly enumeration value.
        /// </summary>
        LicenseId_OCRA_NumericOnly = 0,

        /// <summary>
        /// The LicenseId_OCRA_FullAlphaNumeric enumeration value.
        /// </summary>
        LicenseId_OCRA_FullAlphaNumeric = 1,

        /// <summary>
        /// The LicenseId_OCRB enumeration value.
        /// </summary>
        LicenseId_OCRB = 2,
    }

    /// <summary>
    /// The PortCTargetDeviceEnum enumeration.
    /// </summary>
    public enum PortCTargetDeviceEnum
    {

        /// <summary>
        /// The PortCTargetDevice_None enumeration value.
        /// </summary>
        PortCTargetDevice_None = 0,

        /// <summary>
        /// The PortCTargetDevice_Generic enumeration value.
        /// </summary>
        PortCTargetDevice_Generic = 1,

        /// <summary>
        /// The PortCTargetDevice_Printer enumeration value.
        /// </summary>
        PortCTargetDevice_Printer = 2,
    }
}

#pragma warning restore CS1591
