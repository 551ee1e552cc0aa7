/*
 * Carries notification settings through workspace export and import. Export writes the shared
 * settings data set to notification.xml in the given folder and returns properties that name that
 * file under AddInData. Import reads back the file named there, or notification.xml when no name
 * is given.
 */
using Fenvevo.Core.Workspace;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.Notification
{
	public class ExportImportHandler : IWSImportExport
	{
		public Properties GetExportData(string exportDir)
		{
			string file = exportDir + "\\" + "notification.xml";
			
			NotificationController.Instance().DataSet.WriteXml(file);
			
			Properties prop = new Properties();
			prop.Set("AddInVersion", "1.0.0.0");
			prop.Set("Description", "Device Notification Settings");
			prop.Set("AddInDataVersion", "1.0.0.0");
			prop.Set("AddInData", "notification.xml");
			
			return prop;
		}
			
		
		public void ProcessImportData(Properties wsData, string importDir)
		{
			string file = importDir + "\\" + wsData.Get("AddInData", "notification.xml");
			
			NotificationController.Instance().DataSet.ReadXml(file);
		}
	}
}
