/*
 * Integer operator for property 5159, key kmOffModeTimer at index 1, whose allowed values are hour
 * counts paired with display labels.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of PowerOffTimerOp.
	/// </summary>
	internal class PowerOffTimerOp : TemplateIntOp
	{
		public PowerOffTimerOp () :
			base(5159, "kmOffModeTimer", 1)
		{
			// Keys are hours: 24 is labelled "1 day" and 168 "1 week"; counts such as 7 or 10 have
			// no entry.
			System.Collections.Generic.Dictionary<int, string>  dic = new System.Collections.Generic.Dictionary<int, string> ();
			dic [1] = "1 hour";
			dic [2] = "2 hours";
			dic [3] = "3 hours";
			dic [4] = "4 hours";
			dic [5] = "5 hours";
			dic [6] = "6 hours";
			dic [9] = "9 hours";
			dic [12] = "12 hours";
			dic [24] = "1 day";
			dic [48] = "2 days";
			dic [72] = "3 days";
			dic [96] = "4 days";
			dic [120] = "5 days";
			dic [144] = "6 days";
			dic [168] = "1 week";
			
			setValuesTable (dic);
		}
	}
}
