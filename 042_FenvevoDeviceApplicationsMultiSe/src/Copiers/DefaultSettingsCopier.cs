/*
 * Copies a device's default settings, building the settings dialog either directly or through the
 * progress sender. It also widens which source and destination devices qualify beyond what the
 * base copier accepts. Both support checks look first at the model's generation flags, then at a
 * device property read through the device controller, whose first value must be "Yes".
 */
using System;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    /// Copy default settings from a device
    /// </summary>
    public class DefaultSettingsCopier :
        SnmpSettingsBaseCopier
    {
        /// <summary>
        /// Default Settings's name
        /// </summary>
        private static new readonly string name = "DeviceDefaultSettings";

        
        /// <summary>
        /// Constructor
        /// </summary>
        public DefaultSettingsCopier() :
            base(name)
        {
        }
        #region protected Methods

        /// <summary>
        /// Create device-specific objects
        /// </summary>
        protected override SectionsDialog GetSectionsDialog( IPropertyController controller, IProgressSender progressSender )
        {
            // Without a progress sender the dialog is built directly, with false as its last
            // argument and no Initialize call.
            if( progressSender == null )
                return new DefaultPropDlg( null, controller, true, false );
            else
            {
                // With a sender, CreateSectionsDialog runs through progressSender.InvokeMethod,
                // and its result is cast to DefaultPropDlg and then initialized with the same
                // sender.
                DefaultPropDlg defaultPropDlg = (DefaultPropDlg)progressSender.InvokeMethod( new CreateSectionsDialogDelegate( CreateSectionsDialog ),
                    new object[] { controller, progressSender } );
                defaultPropDlg.Initialize( progressSender );

                return defaultPropDlg;
            }
        }

        protected DefaultPropDlg CreateSectionsDialog( IPropertyController controller, IProgressSender progressSender )
        {
            return new DefaultPropDlg( null, controller, true, progressSender );
        }

        #endregion

        #region public Methods
        /// <summary>
        /// A device is accepted when the base copier accepts it, when its generation has the newer
        /// generation's flag (a model reports its list of flags), or when it has the SbfWithRcp flag and property 2104751 reports "Yes"
        /// as its first value.
        /// </summary>
        public override bool IsSupportedAsSourceDevice( string deviceId )
        {
            if( base.IsSupportedAsSourceDevice( deviceId ) )
                return true;
            // Any exception from the model lookup, the controller call or the cast to
            // RequestResult is swallowed, and the device counts as unsupported.
            try
            {
                string modelName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName( deviceId );
                DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration( modelName );

                if( ( deviceGeneration & DeviceGeneration.New ) != 0 )
                    return true;

                IDeviceController controller = DeviceController.GetController( modelName );

                RequestResult result = (RequestResult)controller.GetProperty( 2104751 );
                // Only a non-empty vector whose first element equals "Yes" counts; a null result
                // or an empty vector gives false.
                bool isRcaConnectionSupported = ( result != null && result.VectorValue != null && result.VectorValue.Count > 0 && result.VectorValue[ 0 ].Equals( "Yes" ) );
                // Even when the property reports "Yes", the model must also have the TypeMfp flag
                // set.
                return ( deviceGeneration & DeviceGeneration.TypeMfp ) == 0 ? false : isRcaConnectionSupported;
            }
            catch( Exception )
            { }
            return false;
        }

        public override bool IsSupportedByDestination
        {
            get
            {
                // Unlike the source check, this getter has no try/catch, so failures from the
                // generation lookup or the controller reach the caller.
                if( base.IsSupportedByDestination )
                    return true;
                if( destinationModel != null )
                {
                    DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration( destinationModel );
                    if( ( deviceGeneration & DeviceGeneration.New ) != 0 )
                        return true;

                    IDeviceController controller = DeviceController.GetController( destinationModel );

                    // The destination check reads property 2104750, while the source check reads
                    // 2104751.
                    RequestResult result = (RequestResult)controller.GetProperty( 2104750 );
                    bool isRcaConnectionSupported = ( result != null && result.VectorValue != null && result.VectorValue.Count > 0 && result.VectorValue[ 0 ].Equals( "Yes" ) );

                    // These are exact comparisons, not flag tests, so a generation that combines
                    // TypeMfp with other flags fails here. Gen1 or Gen2 alone qualify whatever the
                    // property reported.
                    return ( ( deviceGeneration == DeviceGeneration.TypeMfp && isRcaConnectionSupported ) ||
                        deviceGeneration == DeviceGeneration.Gen1 ||
                        deviceGeneration == DeviceGeneration.Gen2 );
                }
                else
                    return false;
            }
        }

        protected override bool IsRebooteAfterSet()
        {
            return false;
        }
        #endregion
        #region protected Types
        /// <summary>
        /// Matches the signature of CreateSectionsDialog, so that method can be wrapped and passed
        /// to InvokeMethod.
        /// </summary>
        protected delegate DefaultPropDlg CreateSectionsDialogDelegate( IPropertyController controller, IProgressSender progressSender );
        #endregion
    }
}
