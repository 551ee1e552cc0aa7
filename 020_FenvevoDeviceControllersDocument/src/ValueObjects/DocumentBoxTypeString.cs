/*
 * Holds the box-type names as compile-time constants. DocumentBoxConverter maps them to and from
 * BoxKind, and subaddress_box has no BoxKind of its own.
 */
namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public static class DocumentBoxTypeString
    {
        public const string UserBox = @"user_box";
        public const string FaxBox = @"fax_box";
        public const string FaxPollingBox = @"fax_polling_box";
        public const string SubaddressBox = @"subaddress_box";
        public const string VisibleSignBox = @"visible_sign_box";
        public const string StampBox = @"stamp_box";
    }
}
