using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using IndvModel = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling.AddressBookModel;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling
{
    /// <summary>
    /// What a model's shared address book holds: its limits, the contact fields' lengths and
    /// character sets, and the web-service batch sizes. The address-book models are the ones of
    /// the address-book model group (Conf\IndividualAddressModelGroup.xml, read by 061's handler).
    /// </summary>
    public class AddressBookModel
    {
        /// <summary>The device generations the address-book windows tell apart.</summary>
        public enum DeviceGenerations
        {
            Unknown = 0,
            Fax,
            Engine3,
            Engine4,
        }

        private readonly IndvModel model;

        private AddressBookModel(IndvModel model)
        {
            this.model = model;
        }

        /// <summary>The model of the address-book model group that names the model, else null.</summary>
        public static AddressBookModel GetModel(string basedModelName)
        {
            IndvModel model = ModelHandler.GetModelHandler().GetAddressBookModelGroupHandler().GetABModel(basedModelName);
            return model == null ? null : new AddressBookModel(model);
        }

        public static bool CheckModel(string modelName)
        {
            return ModelHandler.GetModelHandler().GetAddressBookModelGroupHandler().CheckModel(modelName);
        }

        public string BasedModelName { get { return model.BasedModelName; } }

        /// <summary>The model group names none of these generations.</summary>
        public DeviceGenerations DeviceGeneration { get { return DeviceGenerations.Unknown; } }

        public int MaxPersons { get { return model.MaxPersons; } }

        public int MaxGroups { get { return model.MaxGroups; } }

        public int MaxPersonsInGroup { get { return model.MaxPersonsInGroup; } }

        public int MaxOneTouchKeys { get { return model.MaxOneTouchKeys; } }

        public PersonalModel PersonalModel { get { return model.PersonalModel; } }

        public GroupModel GroupModel { get { return model.GroupModel; } }

        public KMWSDLModel KmwsdlModel { get { return model.KmwsdlModel; } }
    }
}
