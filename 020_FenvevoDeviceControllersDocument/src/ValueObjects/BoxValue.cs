using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    /// <summary>
    /// One document box: its kind and number, name, owner, security and password, and its
    /// settings (automatic file deletion in days, capacity in MB, overwrite, delete after print).
    /// </summary>
    public class BoxValue : ICloneable
    {
        public BoxValue()
        {
            BoxPasswordRequired = PasswordRequired.NotApplicable;
            OverWrite = ON_OFF_TYPE.OFF;
            BoxDeleteAfterPrint = ON_OFF_TYPE.OFF;
        }

        /// <summary>A box of getBoxList's answer.</summary>
        public BoxValue(BOX_LIST_INFO box) : this()
        {
            BoxType = box.BoxBaseInfo.BoxKind;
            BoxNumber = int.Parse(box.BoxBaseInfo.BoxNumber);
            if (box.BoxDetails != null)
            {
                BoxName = box.BoxDetails.BoxName;
                BoxOwner = box.BoxDetails.BoxOwnerID;
                BoxPermission = box.BoxDetails.SecurityOption;
                BoxPasswordRequired = box.BoxDetails.PasswordRequired;
            }
        }

        /// <summary>A box of getBoxAttribute's, createBox's or modifyBox's answer.</summary>
        public BoxValue(BOX_INFO box) : this()
        {
            BoxType = box.BoxBaseInfo.BoxKind;
            BoxNumber = int.Parse(box.BoxBaseInfo.BoxNumber);
            ALL_TYPE_BOX_INFOBoxDetails details = box.Item;
            if (details != null)
            {
                BoxName = details.BoxName;
                BoxOwner = details.BoxOwnerID;
                BoxPermission = details.SecurityOption;
                BoxPassword = details.BoxPassword;
                BoxFileDeletion = details.AutoDelete;
                BoxCapacity = details.DiskQuota;
                BoxUsage = details.BoxUsage;
                BoxPasswordRequired = string.IsNullOrEmpty(details.BoxPassword) ? PasswordRequired.NotApplicable : PasswordRequired.Required;
            }
        }

        /// <summary>A box of the Web API's get_box_information answer.</summary>
        public BoxValue(BOX_INFORMATION_ENTRY box) : this()
        {
            BoxType = box.kind;
            BoxNumber = box.number;
            BoxName = box.name;
        }

        public BoxKind BoxType { get; set; }
        public int BoxNumber { get; set; }
        public string BoxName { get; set; }
        /// <summary>The owner's user id.</summary>
        public string BoxOwner { get; set; }
        public OWNER_TYPE BoxOwnerType { get; set; }
        public string NWDomain { get; set; }
        public BoxSecurity BoxPermission { get; set; }
        public string BoxPassword { get; set; }
        public PasswordRequired BoxPasswordRequired { get; set; }
        /// <summary>Days after which the box's documents are deleted; 0: never.</summary>
        public int BoxFileDeletion { get; set; }
        /// <summary>MB; 0: no restriction.</summary>
        public int BoxCapacity { get; set; }
        public int BoxUsage { get; set; }
        public ON_OFF_TYPE OverWrite { get; set; }
        public string SubAddress { get; set; }
        public ON_OFF_TYPE BoxDeleteAfterPrint { get; set; }
        public bool BoxDeleteAfterPrintSpecified { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
