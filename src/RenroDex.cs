/*
 * Defines the numeric codes exchanged with the device driver for configuration items, connection
 * types, device capabilities, document destinations and endorser purge levels. The number of each
 * member is what crosses the interop boundary. Renaming a member is harmless, but changing a value
 * changes which code is sent.
 */
namespace RenroDex
{
/// <summary>
/// These codes are scattered rather than sequential, so a value cannot be inferred from its
/// neighbors. An unlisted int cast to this type still compiles but matches no named member.
/// </summary>
public enum ConfigItemEnum
{
    ConfigItem_AutoClearTimeout = 57090,
    ConfigItem_CommandTimeoutA = 32520,
    ConfigItem_CaptureMode = 28425,
    ConfigItem_Modem_Code = 24330,
    ConfigItem_Modem_String = 20235,
    ConfigItem_Ftp_Control = 65040,
    ConfigItem_Ftp_PhoneNumber = 56850,
    ConfigItem_Ftp_PppUserId = 52755,
    ConfigItem_Ftp_PppPassword = 48660,
    ConfigItem_Ftp_FtpUserId = 44565,
    ConfigItem_Ftp_FtpPassword = 40470,
    ConfigItem_Ftp_AuxUserId = 36375,
    ConfigItem_Ftp_AuxPassword = 32280,
    ConfigItem_FTP_Hostname = 24090,
    ConfigItem_PrinterPassThrough = 60705,
    ConfigItem_Commport = 61185,
    ConfigItem_Ocr = 52995,
    ConfigItem_ReaderEmulation = 44805,
    ConfigItem_FTP_NetConfig = 28185,
    ConfigItem_CommProtocol = 56610,
    ConfigItem_MechantId = 64800,
    ConfigItem_Ownercode = 52515,
    ConfigItem_OmniRecognitionOcr = 40230,
    ConfigItem_MicrReadPolicy = 36135,
    ConfigItem_FrankRegion = 32040,
    ConfigItem_TiffEndian = 27945,
    ConfigItem_MicrFont = 23850,
    ConfigItem_License = 19755,
    ConfigItem_DoubleFeed = 15660,
    ConfigItem_DoubleFeedLevel = 7470,
}

/// <summary>
/// A connection is either serial (0) or USB (1).
/// </summary>
public enum ConnectionTypeEnum
{
    ConnectionType_Serial = 0,
    ConnectionType_Usb = 1,
}

/// <summary>
/// Numbered 0 to 20 without gaps, so each int in that range maps to exactly one member.
/// </summary>
public enum DeviceCapabilityEnum
{
    DeviceCapability_CPU = 0,
    DeviceCapability_DSP = 1,
    DeviceCapability_FRANKER = 2,
    DeviceCapability_IMAGER = 3,
    DeviceCapability_MICR = 4,
    DeviceCapability_MODEL = 5,
    DeviceCapability_MODEM = 6,
    DeviceCapability_STORAGE = 7,
    DeviceCapability_BOARD = 8,
    DeviceCapability_SERIALNO = 9,
    DeviceCapability_NETWORK = 10,
    DeviceCapability_USB = 11,
    DeviceCapability_SERIAL = 12,
    DeviceCapability_MSR = 13,
    DeviceCapability_DPDI = 14,
    DeviceCapability_PRINTER = 15,
    DeviceCapability_UIM = 16,
    DeviceCapability_ENDORSER = 17,
    DeviceCapability_FEEDER = 18,
    DeviceCapability_CARDSCAN = 19,
    DeviceCapability_LAUNCHBTN = 20,
}

/// <summary>
/// Values run from 0 to 3. An undefined int cast to this type keeps its number and equals no
/// member.
/// </summary>
public enum DocumentDestinationEnum
{
    DocumentDestination_ExitPosition = 0,
    DocumentDestination_EntryPosition = 1,
    DocumentDestination_HoldPosition = 2,
    DocumentDestination_ExitForce = 3,
}

/// <summary>
/// There are only two levels, Light (0) and Heavy (1).
/// </summary>
public enum EndorserPurgeLevelEnum
{
    EndorserPurgeLevel_Light = 0,
    EndorserPurgeLevel_Heavy = 1,
}
}
