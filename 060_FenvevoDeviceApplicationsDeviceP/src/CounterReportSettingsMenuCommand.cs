/*
 * Opens the report settings dialog for the selected quick view. A mail server and sender address
 * must be set in the stored mail settings; otherwise it shows a warning and returns. It loads the
 * view's existing settings or creates new ones keyed by the view ID. After OK it saves them to
 * ReportMemoryDB, then adds or updates the ExportData schedule depending on whether they were new.
 * Exceptions are logged, not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	/// <summary>
	/// Sayaç raporları çalıştırır.
	/// </summary>
	public sealed class CounterReportSettingsMenuCommand : AbstractKMToolCommand
	{
        public static ILog logger = LogManager.GetLogger("fenvevo.log");
		public override void Run()
		{
			QuickView viewItem = WorkbenchForm.Instance.SelectedQuickView;
			// Nothing happens when no quick view is selected.
			if (viewItem != null)
            {
				try
				{
					// An empty Properties is the default when none is stored, so missing mail
					// settings fail the empty-string checks below rather than the null test.
					ICSharpCode.Core.Properties mailsettingsproperties = PropertyService.Get<ICSharpCode.Core.Properties>("MAIL_SETTINGS_PROPERTY", new ICSharpCode.Core.Properties());
					if (mailsettingsproperties != null)
					{
						if (string.IsNullOrEmpty(mailsettingsproperties.Get<string>("Server", string.Empty)) ||
							string.IsNullOrEmpty(mailsettingsproperties.Get<string>("SenderAddress", string.Empty)))
						{
						    // Right-to-left UI cultures get RTL reading and right alignment in the
						    // warning box; the text and buttons are the same.
						    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                //Background sağdan sola olmak üzere diğer aksiyonlar MessageBox.Show içinde ayarlandı.
                                MessageBox.Show(WorkbenchForm.Instance, Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("device_properties_report_message_mail_settings_option_not_configured"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                            }
                            else
                            {
                                MessageBox.Show(WorkbenchForm.Instance, Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("device_properties_report_message_mail_settings_option_not_configured"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                     
							return;
						}
					}
					
					ReportSettingsValue reportSettingsValue = null;
					bool addReportSettings = false;
					// The flag records whether the settings were created here; after saving, it
					// picks AddSchedule over UpdateSchedule.
					if ((reportSettingsValue = ReportMemoryDB.GetReportSettings(viewItem.ViewID)) == null)
					{
						reportSettingsValue = new ReportSettingsValue(viewItem.ViewID);
						addReportSettings = true;
					}

					DevicePropertiesReportSettings settingsForm = new DevicePropertiesReportSettings(reportSettingsValue, addReportSettings);
					if (settingsForm.ShowDialog() == DialogResult.OK)
                    {
						ReportMemoryDB.SaveReportSettings(reportSettingsValue);
                        // Zamanlayıcı
						if (addReportSettings)
                        {
							ExportData.AddSchedule(reportSettingsValue);
						}
						else
                        {
							ExportData.UpdateSchedule(reportSettingsValue);
						}

					}
					// Close runs whether the dialog returned OK or not, but is skipped if anything
					// above threw.
					settingsForm.Close();
				}
				catch (Exception ex)
				{
					logger.Error("CounterReport.CounterReportSettingsMenuCommand.Run().", ex);
				}
			}
		}
	}
}
