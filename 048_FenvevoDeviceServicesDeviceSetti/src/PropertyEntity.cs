using System;
using System.Collections;
using Fenvevo.Device.Controllers.DeviceController;


namespace Fenvevo.Device.Services.DeviceSettings
{
	/// <summary>
	/// One device setting: its ID, the ID used to ask for its access, its current value, and flags
	/// that control how it is shown and edited.
	/// </summary>
	public class PropertyEntity
	{
		#region Imbricated Type
		/// <summary>
		/// Unknown is used when no access ID has been assigned.
		/// </summary>
		public enum PropertyAccess
		{
			Unknown = -1,
			NotSupported = 0,
			ReadOnly = 1,
			ReadWrite = 2
		}
		#endregion

		/// <summary>
		/// The ids of the paper input settings (027's MediaInput). Their values were lost; they are
		/// numbered after 027's other lost ids (84000 on).
		/// </summary>
		public static class In
		{
			public const int INPUT_LIST = 84100;
			public const int INPUT_DEFAULT_INDEX = 84101;
			public const int INPUT_GROUP_MODE = 84102;
			public const int INPUT_GROUP_MEMBERS = 84103;
			public const int TORLELIN_PAPER_SELECTION_MODE = 84104;
			public const int MEDIA_INPUT_PAPER_SIZE_LIST = 84105;
			public const int MEDIA_INPUT_MEDIA_TYPE_LIST = 84106;
			public const int MEDIA_INPUT_CAPACITY_LIST = 84107;
			public const int MEDIA_INPUT_LEVEL_LIST = 84108;
		}
		
		//PropertyId
		int myPropertyId = 0;
		int accessId;
		object myValue = null;
		//This value holds the value maybe no need to use it, but I have not test the async scheme 
		//in real device yet, in the previous verion I always get the block message (Windows seems cannot repaint the view)
		//this value is used by DeviceEntityModel.Receiver
		object lazyValue = null;
		bool available;
		bool canBeObtained = true;
		bool isChanged = false;
		
		PropertyAccess access;
		Hashtable ht;
		bool readOnlyAvailableInMultiSet;
		bool isRendered;
		
		
        // Added for section 5020 if device name is unavailable, hide some item relative to FAX in EWB
        bool invisible;

        // Added for nav7/NCA enum at WCNAV-11 , if need of restart retrieved from model file
        bool needRestartToSet;

        // Added for NCA , If a value null is acceptable or not. (E.g Cancel time is transmitted if empty NCA crashes)
        bool isNullAvailable = false;

        // Added for WC3 NCA , to add the reason why a property cannot be edited
        bool isEditable;

        /// <summary>
        /// Defaults to 0 unless it is set.
        /// </summary>
        uint priorityOrder;
        

        public int PropertyID
		{
			get
			{
				return myPropertyId;
			}
		}

		

		public int PropertyAccessID
		{
			get
			{
				return accessId;
			}
			set
			{
				accessId = value;
			}
		}

		public bool Available
		{
			get
			{
				return available;
			}
			set
			{
				available = value;
			}
		}

		public bool CanBeObtained
		{
			get
			{
				return canBeObtained;
			}
			set
			{
				canBeObtained = value;
			}
		}
		
		public object Value
		{
			get
			{
				return myValue;
			}
			set
			{
				myValue = value;
			}
		}
		
		//Hold the original dependent value.
		object valueDependancy;
		public object DependantValue
		{
			get
			{
				return valueDependancy;
			}
			set
			{
				valueDependancy = value;
			}
		}
		
		public object LazyValue
		{
			get
			{
				return lazyValue;
			}
			set
			{
				lazyValue = value;
			}
		}
		
		public PropertyAccess Access
		{
			get
			{
				// An access ID of -1 forces Unknown whatever was stored. The one-argument
				// constructor starts with -1, so access stays Unknown until PropertyAccessID is
				// given.
				if (accessId == -1)
				{
					access = PropertyAccess.Unknown;
				}
				return access;
			}
			set
			{
				access = value;
			}
		}

		public Hashtable AdditionalParams
		{
			get
			{
				return ht;
			}
			set
			{
				ht = value;
			}
		}
		
		public bool IsChanged
		{
			get{ return isChanged; }
			set{ isChanged = value; }
		}
		
		public bool ReadOnlyAvailableInMultiSet
		{
			get
			{
				return readOnlyAvailableInMultiSet;
			}
			set
			{
				readOnlyAvailableInMultiSet = value;	
			}
		}
		
		public bool IsPropertyRendered
		{
			get
			{
				return isRendered;
			}
			set
			{
				isRendered = value;
			}
		}

		//Tag, used to automatically map some status to the UI view only if necessary.
		object tag;
		public object Tag
		{
			set
			{
				tag = value;
			}
			get
			{
				return tag;
			}
		}

		// This setting is marked invisible if there is no device name available
		public bool IsInvisible

        {
			get { return invisible; }
			set { invisible = value; }
		}
		
		public enum ForceRebootType { None, Network }
		public ForceRebootType ForceReboot { get; set; }

		public bool IsNeedRestertToSet
		{
			get{ return needRestartToSet; }
			set{ needRestartToSet = value; }
		}
		
		public bool IsNullAvailable
		{
			get
			{
				return this.isNullAvailable;
			}
			set
			{
				this.isNullAvailable = value;
			}
		}

		public bool IsEditable
		{
			get { return this.isEditable; }
			set { this.isEditable = value; }
		}

		public uint PriorityOrder
		{
			get { return this.priorityOrder; }
			set { this.priorityOrder = value; }
		}
		
		/// <summary>
		/// Starts with no access ID (-1), an empty parameter table, and needRestartToSet true.
		/// </summary>
		public PropertyEntity(int propertyID)
		{
			myPropertyId = propertyID;
			accessId = -1;
			ht = new Hashtable();
			this.isRendered = false;
			//Added for Nav7. The default value of "needRestartToSet" is True.
			this.needRestartToSet = true;
		}

		/// <summary>
		/// This constructor sets only the ID and value. The access ID stays 0 and the parameter
		/// table stays null.
		/// </summary>
		public PropertyEntity(int propertyID, object value)
		{
			myPropertyId = propertyID;
			this.myValue = value;
		}

		/// <summary>
		/// Only For Debug, to output the property name
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static String GetPropertyName(int id)
		{
		    // The resource key is "prop_" plus the ID, e.g. 42 gives "prop_42". If the lookup
		    // throws, the bare number is returned.
		    String str = "prop_" + id;
		    try
		    {
                return global::ICSharpCode.Core.ResourceService.GetString(str);
            }
            catch (Exception)
            {
                return id.ToString();
            }
        }

		/// <summary>
		/// An exception, or an error result of either kind, gives a message. Anything else,
		/// including null, gives null.
		/// </summary>
		public static String GetErrorString( object returnStatus )
        {
			if ( returnStatus as Exception != null)
			{
				return "Exception: " + returnStatus.ToString();
			}

			ErrorResult tmpErrorResult = returnStatus as ErrorResult;
			if  ( tmpErrorResult != null && tmpErrorResult.isError() )
			{
				return tmpErrorResult.ErrorString ?? "UnknownError";
			}

			RequestResult tmpRequestResult = returnStatus as RequestResult;
			if ( tmpRequestResult != null && tmpRequestResult.isError() )
			{
				return tmpRequestResult.ErrorString ?? "UnknownError";
			}
			
			return null;
        }

    }
}
