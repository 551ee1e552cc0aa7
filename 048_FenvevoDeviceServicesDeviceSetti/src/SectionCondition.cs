using System;

namespace Fenvevo.Device.Services.DeviceSettings
{
	/// <summary>
	///Short class to record the condition to see if we shuold display/propose  this property of not
	/// </summary>
	public class SectionCondition
	{
		/// <summary>
		/// A condition names its target either by name or by ID, depending on the constructor.
		/// </summary>
		string operatorName;
		int operatorID;
		//Value
		object value;
		bool isNotNull;
		//Return the value only, apply to multiset only, means that the function does NOT work in single set mode
		bool getValueOnly;
		bool isCheckInMultiset;

		int logicType;
		bool isSetlogicType;
		
		
		/// <summary>
		/// Both constructors leave IsCheckInMultiset false.
		/// </summary>
		public SectionCondition(string operatorName)
		{
			this.operatorName = operatorName;
			isCheckInMultiset = false;
		}
		
		public SectionCondition(int operatorID)
		{
			this.operatorID = operatorID;
			isCheckInMultiset = false;
		}
		
		/// <summary>
		/// OperatorName But extremely not suggested in the XML file
		/// </summary>
		public String OperatorName
		{
			get
			{
				return operatorName;
			}
			set
			{
				operatorName = value;
			}
		}
		
		public int OperatorID
		{
			get{ return operatorID; }
			set{ operatorID = value;}
		}
		
		public object Value
		{
			get { return this.value; }
			set { this.value = value;}
		}
		
		public bool IsNotNull
		{
			get{ return isNotNull; }
			set{ isNotNull = value; }
		}
		
		public bool GetValueOnly
		{
			get{ return getValueOnly; }
			set{ getValueOnly = value; }
		}
		
		public bool IsCheckInMultiset
		{
			get{ return isCheckInMultiset; }
			set{ isCheckInMultiset = value; }
		}
		
		public int LogicType
		{
			get
			{
				return logicType;
			}
			// Writing any value, including 0, marks the logic type as set.
			set
			{
				isSetlogicType = true;
				logicType = value;
			}
		}
		
		public bool IsSetLogicType
		{
			get
			{
				return isSetlogicType;
			}
		}
	}
}
