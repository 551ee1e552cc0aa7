using System.Collections;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
	/// <summary>One section of a properties dialog, built from the add-in tree and shown in a PropertiesPanel.</summary>
	public interface IPropertiesSection
	{
		/// <summary>The dialog that shows the section.</summary>
		object Owner { get; set; }

		string SectionId { get; }

		Panel SectionPanel { get; }

		void SetProperties(IDictionary prop);

		IDictionary GetProperties();

		/// <summary>Saves the section; false when its values are not valid.</summary>
		bool Save();

		string GetErrorMessage();

		void Enable();

		void Disable();

		bool RefreshPane();
	}
}
