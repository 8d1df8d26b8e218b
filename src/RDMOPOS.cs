/*
 * Gives the control's methods and events one type, so new RDMOPOS() builds the coclass
 * RDMOPOSClass.
 */
namespace RenroDex {
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [GuidAttribute("E169AF41-8475-4F18-8E1A-7EF4FB4F3F66")]
    [CoClassAttribute(typeof(RDMOPOSClass))]
    public interface RDMOPOS : IRDMOPOS, _IRDMOPOSEvents_Event {
    }
}
