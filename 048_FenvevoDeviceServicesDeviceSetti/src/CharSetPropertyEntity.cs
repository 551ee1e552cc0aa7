/*
 * Adds a character pattern string and a second integer property ID to a property entity, and
 * appends the pattern to the base text form.
 */
namespace Fenvevo.Device.Services.DeviceSettings {
	public sealed class CharSetPropertyEntity : PropertyEntity {
		#region Accessor
		public string CharPattern {
		    get { return charPattern; }
		    set { charPattern = value; }
		}
		public int CharSetPropertyID {
			get { return charSetPropertyID; }
			set { charSetPropertyID = value; }
		}
		#endregion Accessor


		public CharSetPropertyEntity(int propertyID) : base(propertyID) {
		}

		/// <summary>
		/// A null pattern concatenates as empty, so the text then equals the base form.
		/// </summary>
		public override string ToString() {
			return base.ToString() + this.CharPattern;
		}

		private string charPattern;
		
		private int charSetPropertyID;

	}
}
