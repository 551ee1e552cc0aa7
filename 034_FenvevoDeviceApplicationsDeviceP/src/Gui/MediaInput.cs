/*
 * Holds one input tray's row values as strings and turns the level and maximum codes into display
 * text, reading localized words from the owning dialog's CommonResources. Values pass through the
 * constructors and setters unchanged. The Level and Max getters interpret them only when read, so
 * a non-numeric value makes Convert.ToInt32 throw at that point.
 */
using System;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	/// <summary>	ìü óÕÉgÉåÉC èÓïÒÉNÉâÉXÅB
	/// </summary>
	internal sealed class MediaInput
	{
	
		#region private member
		private			SingleDevicePropDlg		frmDeviceProp;
		private			string					sId;
		private			string					sName;
		private			string					sSize;
		private			string					sType;
		private			string					sLevel = "0";
		private			string					sMax = "0";
		private			bool					isCustomType = false;
		#endregion

		#region constructor
		internal MediaInput(SingleDevicePropDlg frmDeviceProp, string id, string name, string size, string type, string level, string max)
		{
			this.frmDeviceProp = frmDeviceProp;
			Id			= id;
			Name		= name;
			Size		= size;
			Type		= type;
			Level		= level;
			Max			= max;
		}
		/// <summary>
		/// Chains to the first constructor, so isCustomType is set after every other field.
		/// </summary>
		internal MediaInput(SingleDevicePropDlg frmDeviceProp, string id, string name, string size, string type, string level, string max, bool isCustomType) : this(frmDeviceProp, id, name, size, type, level, max)
		{
			this.isCustomType = isCustomType;
		}
		#endregion 
		
		#region property
		internal string Id
		{
			set
			{
				sId = value;
			}
			get
			{
				return sId;
			}
		}

		internal string Name
		{
			set
			{
				sName = value;
			}
			get
			{
				return sName;
			}
		}

		internal string Size
		{
			set
			{
				sSize = value;
			}
			get
			{
				return sSize;
			}
		}

		internal string Type
		{
			set
			{
				sType = value;
			}
			get
			{
				return sType;
			}
		}
		/// <summary>
		/// Returns -1 for a null or empty level, which cannot be told apart from a stored "-1".
		/// </summary>
		internal int LevelNum
		{
			get 
			{
				if(sLevel == null || sLevel.Length <= 0)	return -1;
				return Convert.ToInt32(sLevel);
			}
		}
		/// <summary>
		/// Null or empty reads as empty text. "-1" gives "?". "-2", "-3" and "0" give the resource
		/// strings unknown, not_empty and empty, or "?" when the lookup returns null. Any other
		/// number gets a percent sign, so "75" reads "75%".
		/// </summary>
		internal string Level
		{
			set
			{
				sLevel = value;			}
			get
			{
				if(sLevel == null || sLevel.Length <= 0)	return string.Empty;
				int nLevel = Convert.ToInt32(sLevel);
				if(nLevel == -1)							return "?";
				if(nLevel == -2)
				{
					if(frmDeviceProp.CommonResources.GetString("unknown") != null)
						return frmDeviceProp.CommonResources.GetString("unknown");
					else
						return "?";
				}
				if(nLevel == -3)
				{
					if(frmDeviceProp.CommonResources.GetString("not_empty") != null)
						return frmDeviceProp.CommonResources.GetString("not_empty");
					else
						return "?";
				}
				if(nLevel == 0)
				{
					if(frmDeviceProp.CommonResources.GetString("empty") != null)
						return frmDeviceProp.CommonResources.GetString("empty");
					else
						return "?";
				}
				return sLevel + "%";
			}
		}
		internal int MaxNum
		{
			get 
			{
				if(sMax == null || sMax.Length <= 0)		return -1;
				return Convert.ToInt32(sMax);
			}
		}
		/// <summary>
		/// Any negative number reads "?" and null or empty reads empty; otherwise the stored text
		/// is returned, so "500" stays "500".
		/// </summary>
		internal string Max
		{
			set 
			{
				sMax = value;
			}
			get
			{
				if(sMax == null || sMax.Length <= 0)		return string.Empty;
				int nMax = Convert.ToInt32(sMax);
				if(nMax < 0)								return "?";
				return sMax;
			}
		}
		public bool IsCustomType
		{
			get {
				return isCustomType;
			}
		}
		#endregion

	}
}
