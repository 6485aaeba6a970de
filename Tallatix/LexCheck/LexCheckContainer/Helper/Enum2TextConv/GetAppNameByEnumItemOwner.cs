/*
 * Maps an application owner value to the German display name written as the Application attribute
 * of the edit-list XML.
 */
namespace Tallatix.LexCheck.LexCheckContainer.Helper.Enum2TextConv
{
    [System.Runtime.InteropServices.ComVisible(false)]
    static class GetAppNameByEnumItemOwner
    {
        public static string ToString(eLexCheckItemOwner enItemOwner)
        {
            string retVal;

            // Set before the switch, so any owner value the switch doesn't name, for example one
            // cast from an arbitrary int a COM caller stored, comes back as "Unbekannt".
            retVal = "Unbekannt";

            switch (enItemOwner)
            {
                case eLexCheckItemOwner.eAll:
                    retVal = "Allgemein";
                    break;

                case eLexCheckItemOwner.eBh:
                    retVal = "Buchhalter";
                    break;

                case eLexCheckItemOwner.eLoge:
                    retVal = "LohnGehalt";
                    break;

                case eLexCheckItemOwner.ePcFk:
                    retVal = "Faktura";
                    break;

                case eLexCheckItemOwner.eUndef_Owner:
                    retVal = "Undefiniert";
                    break;
            }

            return retVal;
        }
    }
}
