/*
 * Pairs a stored value with display text for a combo box. ToString returns the text, which the
 * constructors fill through LocalizeManager.GetLocalized, using either the value itself or a
 * separate resource key.
 */
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
	/// <summary>
	/// Summary description for ComboItem.
	/// </summary>
	public class ComboItem
	{  
		private string value="";
		private string text="";

		public string Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value=value;
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text=value;
			}
		}

		public ComboItem(string value)
		{
			this.value=value;
			this.text=LocalizeManager.GetLocalized(value);
		}

		public ComboItem(string value,string resvalue)
		{
			this.value=value;
			this.text= LocalizeManager.GetLocalized(resvalue);
		}

		/// <summary>
		/// Leaves Value and Text as empty strings until they are set.
		/// </summary>
		public ComboItem()
		{

		}

		public override string ToString()
		{
			return text;
		}
	}
}
