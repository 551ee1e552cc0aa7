/*
 * Integer operator for property 6767, key kmStoreSendingOriginalImageColor at index 0, whose codes
 * 1 to 5 map to colour-mode labels.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of StoringSentDocForwardedImageColorSelectionOp.
	/// </summary>
	public class StoringSentDocForwardedImageColorSelectionOp : TemplateIntOp
	{
		public StoringSentDocForwardedImageColorSelectionOp() : base(6767, "kmStoreSendingOriginalImageColor", 0)
		{
			// Dictionary.Add throws on a repeated key, so each code may appear only once.
			System.Collections.Generic.Dictionary<int, string>  dic = new System.Collections.Generic.Dictionary<int, string>();
			dic.Add(1, "Monochrome");
			dic.Add(2, "Grayscale");
			dic.Add(3, "Full Color");
			dic.Add(4, "Auto Color_(Black and White)");
			dic.Add(5, "Auto Color(Grayscale)");
			setValuesTable(dic);
		}
	}
}
