/*
 * Translates between the BoxKind enum and the box-type strings in DocumentBoxTypeString, in both
 * directions. The mapping is not symmetric. A fax box is written as subaddress_box when it has a
 * sub-address, and both fax strings read back as fax_box, so the sub-address distinction lives
 * only on the BoxValue.
 */
using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public static class DocumentBoxConverter
    {
        public static string BoxTypeToString(BoxValue document)
        {
            switch (document.BoxType)
            {
                case BoxKind.user_box:
                    return DocumentBoxTypeString.UserBox;
                case BoxKind.fax_box:
                    // A null or empty SubAddress gives fax_box, and any other value, e.g. "12",
                    // gives subaddress_box.
                    return string.IsNullOrEmpty(document.SubAddress) ?
                        DocumentBoxTypeString.FaxBox : DocumentBoxTypeString.SubaddressBox;
                case BoxKind.fax_polling_box:
                    return DocumentBoxTypeString.FaxPollingBox;
                case BoxKind.visible_sign_box:
                    return DocumentBoxTypeString.VisibleSignBox;
                case BoxKind.stamp_box:
                    return DocumentBoxTypeString.StampBox;
                // Any BoxKind not listed above raises ArgumentException instead of producing a
                // string.
                default:
                    throw new ArgumentException();
            }
        }

        public static BoxKind StringToBoxType(string documentBoxType)
        {
            // This is also the default result. Null, unknown or differently cased input, e.g.
            // "User_Box" or "stamp", matches none of the ordinal comparisons and returns user_box
            // without an error.
            BoxKind retBoxKind = BoxKind.user_box;
            if (string.CompareOrdinal(documentBoxType, DocumentBoxTypeString.UserBox) == 0)
            {
                retBoxKind = BoxKind.user_box;
            }
            else if ((string.CompareOrdinal(documentBoxType, DocumentBoxTypeString.FaxBox) == 0)
                || (string.CompareOrdinal(documentBoxType, DocumentBoxTypeString.SubaddressBox) == 0))
            {
                retBoxKind = BoxKind.fax_box;
            }
            else if (string.CompareOrdinal(documentBoxType, DocumentBoxTypeString.FaxPollingBox) == 0)
            {
                retBoxKind = BoxKind.fax_polling_box;
            }
            else if (string.CompareOrdinal(documentBoxType, DocumentBoxTypeString.VisibleSignBox) == 0)
            {
                retBoxKind = BoxKind.visible_sign_box;
            }
            else if (string.CompareOrdinal(documentBoxType, DocumentBoxTypeString.StampBox) == 0)
            {
                retBoxKind = BoxKind.stamp_box;
            }

            return retBoxKind;
        }
    }
}
