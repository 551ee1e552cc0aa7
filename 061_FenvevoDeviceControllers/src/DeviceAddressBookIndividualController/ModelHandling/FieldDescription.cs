/*
 * Carries the limits for one address-book text field as read from a field element: a length from
 * len and two character-set strings from chars and jckchars.
 */
namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
	public class FieldDescription
    {
        #region Defs
        /// <summary>
        /// Length stays 0 and both character sets stay null when the matching attribute is absent.
        /// </summary>
        private int length;
        private string characterSet;
        private string japchkorCharacterSet;
        #endregion
        #region Constructor
        public FieldDescription()
        {
        }
        #endregion
        #region Properties
        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

		public string CharacterSet
		{
			get { return characterSet; }
			set { characterSet = value; }
		}
		public string JapChKorCharacterSet
		{
			get { return japchkorCharacterSet; }
			set { japchkorCharacterSet = value; }
		}
		#endregion
    }
}
