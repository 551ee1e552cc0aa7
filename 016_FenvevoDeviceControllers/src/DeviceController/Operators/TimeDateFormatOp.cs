using Fenvevo.Core.Adaptors;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Defines the DateFormat operator class
	/// </summary>
	public class TimeDateFormatOp : TemplateIntOp
	{
		/// <summary>
		/// DateFormat Operator class constructor.
		/// </summary>
		public TimeDateFormatOp()
			: base(31200, "kmDateFormat", 1)
		{
			// The device stores the format as 0, 16 or 32, and these are the codes that map to
			// each pattern.
			Dictionary<int, string> tblValues = new Dictionary<int, string>();
			tblValues.Add(0, "YYYY/MM/DD");
			tblValues.Add(16, "MM/DD/YYYY");
			tblValues.Add(32, "DD/MM/YYYY");
			setValuesTable(tblValues);
		}
	}
}
