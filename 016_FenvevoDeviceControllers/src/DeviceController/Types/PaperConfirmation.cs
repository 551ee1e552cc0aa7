/*
 * Holds a cassette and its paper confirmation value, with an equality that treats a missing value
 * on either side as matching anything.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class PaperConfirmation: BaseDeviceControllerType
    {
        private string cassette;
        private string paperConfirmation;

        public string Cassette
        {
            get { return cassette; }
            set { cassette = value; }
        }

        public string Paperconfirmation
        {
            get { return paperConfirmation; }
            set { paperConfirmation = value; }
        }

        /// <summary>
        /// For example, Cassette 1 with no confirmation equals Cassette 1 with confirmation On,
        /// Cassette 1 against Cassette 2 is false, and any object that is not a PaperConfirmation
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEquals = false;
            if(obj is PaperConfirmation)
            {
                PaperConfirmation paperConfirmation = (PaperConfirmation) obj;
                isEquals = (string.IsNullOrEmpty(paperConfirmation.Cassette) || string.IsNullOrEmpty(Cassette) || paperConfirmation.Cassette.Equals(Cassette)) && (string.IsNullOrEmpty(paperConfirmation.Paperconfirmation) || string.IsNullOrEmpty(Paperconfirmation) || paperConfirmation.Paperconfirmation.Equals(Paperconfirmation));
            }

            return isEquals;
        }

        /// <summary>
        /// The registered strings match the property names exactly, including the lowercase c in
        /// Paperconfirmation.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("Cassette");
            savePropertiesNames.Add("Paperconfirmation");
        }
    }
}
