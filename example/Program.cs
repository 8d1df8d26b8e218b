namespace RenroDex.Example {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Drives the scanner's control as a program would: open and claim it, insert a document, read
    /// an OCR zone and the card's account number, print an endorsement, then release and close.
    /// </summary>
    public static class Program {
        
        public static void Main() {
            RDMOPOS scanner = new RDMOPOS();
            // On .NET Framework the runtime creates the provider that the event interface's
            // ComEventInterfaceAttribute names; Mono does not, so the program does that part itself.
            ComEventInterfaceAttribute attr = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IRDMOPOSEvents_Event), typeof(ComEventInterfaceAttribute));
            _IRDMOPOSEvents_Event events = (_IRDMOPOSEvents_Event)Activator.CreateInstance(attr.EventProvider, scanner);
            events.DirectIOEvent += (int eventNumber, ref int pData, ref string pString) => {
                Console.WriteLine("DirectIOEvent: " + eventNumber + ", " + pData + ", " + pString);
                pString = pString + " seen";
            };
            
            Console.WriteLine("Open: " + scanner.Open("RDMOPOS"));
            Console.WriteLine("ClaimDevice: " + scanner.ClaimDevice(1000));
            int data = 7;
            string text = "status";
            Console.WriteLine("DirectIO: " + scanner.DirectIO(1, ref data, ref text) + ", string back: " + text);
            Console.WriteLine("BeginInsertion: " + scanner.BeginInsertion(5000));
            Console.WriteLine("EndInsertion: " + scanner.EndInsertion());
            scanner.OCRZoneAdd(0, "amount", 8, 1, 10, 1, 0, false);
            Console.WriteLine("OCR zone 'amount': " + scanner.get_OCRRecognitionResult("amount"));
            Console.WriteLine("Account number: " + scanner.get_MsrPrimaryAccountNumber(1));
            object endorsement = "FOR DEPOSIT ONLY";
            Console.WriteLine("ScannerPrint: " + scanner.ScannerPrint(ref endorsement, 16));
            scanner.OCRZoneAdd(0, "endorsement", 0, 3, 40, 1, 0, false);
            Console.WriteLine("Endorsement read back: " + scanner.get_OCRRecognitionResult("endorsement"));
            Console.WriteLine("BeginRemoval: " + scanner.BeginRemoval(5000));
            Console.WriteLine("EndRemoval: " + scanner.EndRemoval());
            Console.WriteLine("ReleaseDevice: " + scanner.ReleaseDevice());
            Console.WriteLine("Close: " + scanner.Close());
            ((IDisposable)events).Dispose();
        }
    }
}
