/*
 * Describes one model's media catalog limits and which profile attributes it supports, as plain
 * settable data with no logic. The three Max counts are unchecked ints, and each Is...Supported
 * flag is an independent bool with no tie to GroupInformation's per-attribute flags.
 */
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;


namespace Fenvevo.Device.Controllers.MediaCatalogController
{
    /// <summary>
    /// A new instance has a null ModelName, all three maxima at 0 and every flag false until a
    /// caller fills them in.
    /// </summary>
    public class MediaCatalogModel
    {
        private string modelName;

        /// <summary>
        /// The maxima are stored as given. Nothing here compares MaxAssignedSizeProfile with
        /// MaxSizeProfile or rejects negative values.
        /// </summary>
        private int maxSizeProfile;
        private int maxMediaProfile;
        private int maxAssignedSizeProfile;

        /// <summary>
        /// These flags do not match GroupInformation's one for one. Name, description, grain
        /// direction and feed direction have flags here but no counterpart flag there, and many
        /// flagged fields there have none here.
        /// </summary>
        private bool isMediaProfileNameSupported;
        private bool isDescriptionSupported;
        private bool isMediaWeightSupported;
        private bool isColorNameSupported;
        private bool isTypeDetailsSupported;
        private bool isTabsPerBankSupported;
        private bool isTextureSupported;
        private bool isGrainDirectionSupported;
        private bool isHoleTypeSupported;
        private bool isTypeSupported;
        private bool isFeedDirectionSupported;
        private bool isPrePrintedSupported;
        private bool isRecycledContentSupported;
        private bool isFrontCoatingSupported;
        private bool isBackCoatingSupported;

        /// <summary>
        /// The dimensional unit flag is kept apart from the attribute flags above but is an
        /// ordinary bool like them, false by default.
        /// </summary>
        private bool isMediaProfileDimensionalUnitSupported;

        /// <summary>
        /// Properties pass straight through to the fields, so a setter accepts any value, including
        /// a null model name.
        /// </summary>
        public string ModelName { get => modelName; set => modelName = value; }
        public int MaxSizeProfile { get => maxSizeProfile; set => maxSizeProfile = value; }
        public int MaxMediaProfile { get => maxMediaProfile; set => maxMediaProfile = value; }
        public int MaxAssignedSizeProfile { get => maxAssignedSizeProfile; set => maxAssignedSizeProfile = value; }
        public bool IsMediaProfileNameSupported { get => isMediaProfileNameSupported; set => isMediaProfileNameSupported = value; }
        public bool IsDescriptionSupported { get => isDescriptionSupported; set => isDescriptionSupported = value; }
        public bool IsMediaWeightSupported { get => isMediaWeightSupported; set => isMediaWeightSupported = value; }
        public bool IsColorNameSupported { get => isColorNameSupported; set => isColorNameSupported = value; }
        public bool IsTypeDetailsSupported { get => isTypeDetailsSupported; set => isTypeDetailsSupported = value; }
        public bool IsTabsPerBankSupported { get => isTabsPerBankSupported; set => isTabsPerBankSupported = value; }
        public bool IsTextureSupported { get => isTextureSupported; set => isTextureSupported = value; }
        public bool IsGrainDirectionSupported { get => isGrainDirectionSupported; set => isGrainDirectionSupported = value; }
        public bool IsHoleTypeSupported { get => isHoleTypeSupported; set => isHoleTypeSupported = value; }
        public bool IsTypeSupported { get => isTypeSupported; set => isTypeSupported = value; }
        public bool IsFeedDirectionSupported { get => isFeedDirectionSupported; set => isFeedDirectionSupported = value; }
        public bool IsPrePrintedSupported { get => isPrePrintedSupported; set => isPrePrintedSupported = value; }
        public bool IsRecycledContentSupported { get => isRecycledContentSupported; set => isRecycledContentSupported = value; }
        public bool IsFrontCoatingSupported { get => isFrontCoatingSupported; set => isFrontCoatingSupported= value; }
        public bool IsBackCoatingSupported { get => isBackCoatingSupported; set => isBackCoatingSupported = value; }
        public bool IsMediaProfileDimensionalUnitSupported { get => isMediaProfileDimensionalUnitSupported; set => isMediaProfileDimensionalUnitSupported = value; }
    }
}
