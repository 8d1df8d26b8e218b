// The document a test inserts is named by one environment variable of the process.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RenroDex.Tests {
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using Xunit;
    
    
    /// <summary>
    /// One test a job of the control, each through <c>new RDMOPOS()</c> as a program joins it.
    /// </summary>
    public class ScannerTests {
        
        /// <summary>
        /// Three lines of a document face; rows count from 0, so AMOUNT is row 1 and MEMO is row 2,
        /// and the text after each label starts at column 8.
        /// </summary>
        private const string Face = "PAY TO THE ORDER OF  ACME SUPPLY CO\nAMOUNT  125.00   \nMEMO    INVOICE 4471\n";
        
        /// <summary>
        /// Track lines follow the face lines, each prefixed by its name and an equals sign.
        /// </summary>
        private const string Tracks = "TRACK1=%B4111111111111111^DOE/JANE^27121010000000000000?\nTRACK2=;5500000000000004=2805201123456?\n";
        
        /// <summary>
        /// Writes a document file and points RDMOPOS_DOCUMENT at it.
        /// </summary>
        internal static void Document(string text) {
            // Every test writes this one file and this one variable, which is why the assembly
            // runs its tests one at a time.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "document.txt");
            File.WriteAllText(path, text);
            Environment.SetEnvironmentVariable("RDMOPOS_DOCUMENT", path);
        }
        
        /// <summary>
        /// Opens and claims a new control, failing the calling test at once if either call does not
        /// return 0.
        /// </summary>
        internal static RDMOPOS Claimed() {
            RDMOPOS scanner = new RDMOPOS();
            Assert.Equal(0, scanner.Open("RDMOPOS"));
            Assert.Equal(0, scanner.ClaimDevice(1000));
            return scanner;
        }
        
        /// <summary>
        /// Writes the document first, then opens, claims and completes an insertion, so the control
        /// holds the document.
        /// </summary>
        internal static RDMOPOS Inserted(string text) {
            Document(text);
            RDMOPOS scanner = Claimed();
            Assert.Equal(0, scanner.BeginInsertion(1000));
            Assert.Equal(0, scanner.EndInsertion());
            return scanner;
        }
        
        /// <summary>
        /// The provider that the runtime creates on .NET Framework, created here as Mono lacks that part.
        /// </summary>
        internal static _IRDMOPOSEvents_Event Events(RDMOPOS scanner) {
            // Reads the provider type from the event interface's attribute and constructs it with
            // the control as its argument.
            ComEventInterfaceAttribute attr = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IRDMOPOSEvents_Event), typeof(ComEventInterfaceAttribute));
            return (_IRDMOPOSEvents_Event)Activator.CreateInstance(attr.EventProvider, scanner);
        }
        
        [Fact]
        public void CreatesTheControl() {
            // Calling new on the interface yields the coclass named by its CoClass attribute,
            // which is a COM object.
            RDMOPOS scanner = new RDMOPOS();
            Assert.IsType<RDMOPOSClass>(scanner);
            Assert.True(Marshal.IsComObject(scanner));
            Assert.Equal(0, scanner.Open("RDMOPOS"));
        }
        
        [Fact]
        public void SessionAnswersByState() {
            RDMOPOS scanner = new RDMOPOS();
            // The expected codes follow the state: 101 while closed, 106 for a second Open, 103
            // while opened but unclaimed, 0 once claimed, 103 again after release, and 101 for
            // Close after Close.
            Assert.Equal(101, scanner.ClaimDevice(1000));
            Assert.Equal(0, scanner.Open("RDMOPOS"));
            Assert.Equal(106, scanner.Open("RDMOPOS"));
            Assert.Equal(103, scanner.CheckHealth(1));
            Assert.Equal(0, scanner.ClaimDevice(1000));
            Assert.Equal(0, scanner.CheckHealth(1));
            Assert.Equal(0, scanner.ClearInput());
            Assert.Equal(0, scanner.ClearOutput());
            Assert.Equal(0, scanner.ReleaseDevice());
            Assert.Equal(103, scanner.ReleaseDevice());
            Assert.Equal(0, scanner.Close());
            Assert.Equal(101, scanner.Close());
        }
        
        [Fact]
        public void InsertsAndRemovesTheDocument() {
            Document(Face);
            RDMOPOS scanner = Claimed();
            // Ending an insertion that was never begun answers 106, and so does ending a removal
            // that was never begun.
            Assert.Equal(106, scanner.EndInsertion());
            Assert.Equal(0, scanner.BeginInsertion(1000));
            Assert.Equal(0, scanner.EndInsertion());
            Assert.Equal(0, scanner.GetImage(1, false));
            Assert.Equal(106, scanner.EndRemoval());
            Assert.Equal(0, scanner.BeginRemoval(1000));
            Assert.Equal(0, scanner.EndRemoval());
            // With the document removed, GetImage answers 106 where it answered 0 before.
            Assert.Equal(106, scanner.GetImage(1, false));
        }
        
        [Fact]
        public void StoresImages() {
            RDMOPOS scanner = Inserted(Face);
            Assert.Equal(0, scanner.GetImage(1, false));
            // SaveImage answers 106 before GenerateIRN and 0 after it; GenerateIRN returns 1, and
            // the stored image is then named by that number, "1".
            Assert.Equal(106, scanner.SaveImage(1));
            Assert.Equal(1, scanner.GenerateIRN());
            Assert.Equal(0, scanner.SaveImage(1));
            Assert.Equal(0, scanner.GetStoredImage(2, "1", false));
            Assert.Equal(0, scanner.FtpImageUpload(1, false, 0));
            Assert.Equal(0, scanner.DeleteStoredImage(2, "1"));
            // After deletion, fetching the stored image answers 109 and uploading it answers 106.
            Assert.Equal(109, scanner.GetStoredImage(2, "1", false));
            Assert.Equal(106, scanner.FtpImageUpload(1, false, 0));
            Assert.Equal(0, scanner.get_IQAResults(ImageSurfaceEnum.ImageSurface_Front));
        }
        
        [Fact]
        public void KeepsConfiguration() {
            RDMOPOS scanner = Claimed();
            string text = null;
            int bytes = 0;
            // An item never set answers 109; once it is set, GetConfiguration returns the stored
            // text and byte count through its ref arguments.
            Assert.Equal(109, scanner.GetConfiguration(ConfigItemEnum.ConfigItem_Commport, 1, ref text, ref bytes));
            Assert.Equal(0, scanner.SetConfiguration(ConfigItemEnum.ConfigItem_Commport, 1, "COM3", 4));
            Assert.Equal(0, scanner.GetConfiguration(ConfigItemEnum.ConfigItem_Commport, 1, ref text, ref bytes));
            Assert.Equal("COM3", text);
            Assert.Equal(4, bytes);
            
            // vConfig holds any object under the item and both indices and reads null until set;
            // indices 2 and 3 keep separate values of different types.
            Assert.Null(scanner.get_vConfig(ConfigItemEnum.ConfigItem_Ocr, 1, 2));
            scanner.set_vConfig(ConfigItemEnum.ConfigItem_Ocr, 1, 2, 42);
            scanner.set_vConfig(ConfigItemEnum.ConfigItem_Ocr, 1, 3, "fast");
            Assert.Equal(42, scanner.get_vConfig(ConfigItemEnum.ConfigItem_Ocr, 1, 2));
            Assert.Equal("fast", scanner.get_vConfig(ConfigItemEnum.ConfigItem_Ocr, 1, 3));
            
            scanner.set_HandleWarningAsError(7, true);
            Assert.True(scanner.get_HandleWarningAsError(7));
            // The flag is kept per number, so setting 7 leaves 8 at false.
            Assert.False(scanner.get_HandleWarningAsError(8));
        }
        
        [Fact]
        public void ReadsAnOcrZone() {
            RDMOPOS scanner = Inserted(Face);
            // The zone starts at column 8 of row 1 and spans 12 columns and 2 rows: row 1 gives
            // 125.00 with its trailing spaces dropped, and row 2 gives INVOICE 4471, joined by a
            // newline.
            Assert.Equal(0, scanner.OCRZoneAdd(0, "amount", 8, 1, 12, 2, 0, false));
            Assert.Equal("125.00\nINVOICE 4471", scanner.get_OCRRecognitionResult("amount"));
            Assert.Equal(100, scanner.get_OCRConfidenceResult("amount", 0));
            Assert.Equal(0, scanner.get_OCRConfidenceResult("amount", 6));
            // Clearing removes the zone: a second clear answers 109, and reading the zone throws
            // ArgumentException.
            Assert.Equal(0, scanner.OCRZoneClear("amount"));
            Assert.Equal(109, scanner.OCRZoneClear("amount"));
            Assert.Throws<ArgumentException>(() => scanner.get_OCRRecognitionResult("amount"));
        }
        
        [Fact]
        public void ReadsAnOcraZone() {
            RDMOPOS scanner = Inserted(Face);
            // Row 2, column 8, 7 columns wide and one row high: the word INVOICE from the MEMO
            // line.
            Assert.Equal(0, scanner.OCRAZoneAdd("memo", 8, 2, 7, 1, 0, false));
            Assert.Equal("INVOICE", scanner.get_OCRARecognitionResult("memo"));
            // OCR and OCRA zones are kept apart: a name added as an OCRA zone is unknown to the
            // OCR reader.
            Assert.Throws<ArgumentException>(() => scanner.get_OCRRecognitionResult("memo"));
            Assert.Equal(0, scanner.OCRAZoneClear("memo"));
            Assert.Throws<ArgumentException>(() => scanner.get_OCRARecognitionResult("memo"));
            scanner.set_OCRANumeric(1, 3);
            Assert.Equal((short)3, scanner.get_OCRANumeric(1));
        }
        
        [Fact]
        public void ReadsTheCardTracks() {
            RDMOPOS scanner = Inserted(Face + Tracks);
            // Track 1 is split at its carets: the number follows the leading %B, and the last
            // field gives expiry 2712, service code 101 and thirteen zeros of discretionary data,
            // while get_MsrTrackData returns the whole text after TRACK1=.
            Assert.Equal("4111111111111111", scanner.get_MsrPrimaryAccountNumber(1));
            Assert.Equal("%B4111111111111111^DOE/JANE^27121010000000000000?", scanner.get_MsrTrackData(1));
            Assert.Equal("2712", scanner.get_MsrExpirationDate(1));
            Assert.Equal("101", scanner.get_MsrServiceCode(1));
            Assert.Equal("0000000000000", scanner.get_MsrDiscretionaryData(1));
            // Track 2 is split at the equals sign: the number comes before it, then 2805201 as
            // additional data and 123456 as discretionary data.
            Assert.Equal("5500000000000004", scanner.get_MsrPrimaryAccountNumber(2));
            Assert.Equal("2805201", scanner.get_MsrAdditionalData(2));
            Assert.Equal("123456", scanner.get_MsrDiscretionaryData(2));
            // A track absent from the document reads as an empty string.
            Assert.Equal("", scanner.get_MsrTrackData(3));
        }
        
        [Fact]
        public void PrintsAndEndorses() {
            RDMOPOS scanner = Inserted(Face);
            object buffer = "FOR DEPOSIT ONLY TO ACCOUNT";
            // Only the first 16 characters, FOR DEPOSIT ONLY, are printed, and they appear as row
            // 3, the line after the three face lines.
            Assert.Equal(0, scanner.ScannerPrint(ref buffer, 16));
            Assert.Equal(0, scanner.OCRZoneAdd(0, "endorsement", 0, 3, 40, 1, 0, false));
            Assert.Equal("FOR DEPOSIT ONLY", scanner.get_OCRRecognitionResult("endorsement"));
            
            VEndorsementReferenceEdgeEnum edge;
            int x, y, cx, cy;
            // No virtual endorsement zone is reported until one is set; then the same edge and
            // four numbers come back.
            Assert.False(scanner.GetVirtualEndorsementZone(out edge, out x, out y, out cx, out cy));
            Assert.True(scanner.SetVirtualEndorsementZone(VEndorsementReferenceEdgeEnum.VEndorsement_Edge_Trailing, 10, 20, 300, 40));
            Assert.True(scanner.GetVirtualEndorsementZone(out edge, out x, out y, out cx, out cy));
            Assert.Equal(new object[] { VEndorsementReferenceEdgeEnum.VEndorsement_Edge_Trailing, 10, 20, 300, 40 }, new object[] { edge, x, y, cx, cy });
            
            Assert.Equal(0, scanner.PurgeEndorserCartridge(EndorserPurgeLevelEnum.EndorserPurgeLevel_Heavy));
            Assert.Equal(106, scanner.PurgeEndorserCartridge((EndorserPurgeLevelEnum)2));
            Assert.Equal(0, scanner.ResetEndorserInkLevel());
        }
        
        [Fact]
        public void PortCReadsBackWhatWasWritten() {
            RDMOPOS scanner = Claimed();
            // Five characters, HELLO, are written and the write-read adds !, so the reads take 3
            // and then only the remaining 3, although 10 were asked for.
            Assert.Equal(0, scanner.PortCWrite("HELLO WORLD", 5));
            Assert.Equal(0, scanner.PortCWriteRead("!", 0, 0));
            object read = null;
            Assert.Equal(0, scanner.PortCRead(ref read, 3));
            Assert.Equal("HEL", read);
            Assert.Equal(0, scanner.PortCRead(ref read, 10));
            Assert.Equal("LO!", read);
        }
        
        [Fact]
        public void StartsAndAbortsRemoteUpdates() {
            RDMOPOS scanner = Claimed();
            Assert.Equal(0, scanner.VtcUpdate("T1", "M1", "A1", "5551234"));
            // While an update runs, a second start answers 106; after an abort, a second abort
            // answers 106.
            Assert.Equal(106, scanner.VtcUpdate("T1", "M1", "A1", "5551234"));
            Assert.Equal(0, scanner.VtcUpdateAbort());
            Assert.Equal(106, scanner.VtcUpdateAbort());
            Assert.Equal(0, scanner.RcpUpdate("rcp"));
            Assert.Equal(106, scanner.RcpUpdate("rcp"));
            Assert.Equal(0, scanner.RcpUpdateAbort());
            Assert.Equal(106, scanner.RcpUpdateAbort());
        }
        
        [Fact]
        public void AnswersCapabilitiesAndLicences() {
            RDMOPOS scanner = Claimed();
            // MSR is reported as supported and MODEM as not, and the OCRB licence is reported as
            // absent.
            Assert.True(scanner.CanDo(DeviceCapabilityEnum.DeviceCapability_MSR));
            Assert.False(scanner.CanDo(DeviceCapabilityEnum.DeviceCapability_MODEM));
            Assert.False(scanner.get_IsScannerLicensed(LicenseIdEnum.LicenseId_OCRB));
        }
    }
}
