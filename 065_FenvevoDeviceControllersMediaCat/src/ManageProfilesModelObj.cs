/*
 * Bundles a media-group list and a size-profile list into one object. Both start null, and the
 * properties hand out and store the list references themselves, not copies.
 */
using Fenvevo.Device.Data.MediaCatalog;
using Fenvevo.Device.Data.SizeCatalog;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.MediaCatalogController
{
    public class ManageProfilesModelObj
    {
        private List<MediaGroupObj> mediaProfileListObj;

        private List<SizeProfileObj> sizeProfileListObj;

        public List<MediaGroupObj> MediaProfileListObj { get => mediaProfileListObj; set => mediaProfileListObj = value; }
        public List<SizeProfileObj> SizeProfileListObj { get => sizeProfileListObj; set => sizeProfileListObj = value; }
    }
}
