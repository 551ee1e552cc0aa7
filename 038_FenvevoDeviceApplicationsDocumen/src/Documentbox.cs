/*
 * Declares an internal class DocumentBox whose only member is an empty constructor, so it holds no
 * state and does no work.
 */
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;

namespace Fenvevo.Device.Applications.DocumentBox {
	class DocumentBox {
		public DocumentBox()
		{
		}
	}
}
