/*
 * Clears device data out of the workspace. Every DEV_OPTION_UNIT row is deleted, and the collected
 * details of each DEV_DEVICE_INFO row are set to null while the rows themselves stay.
 * ClearOutWSData runs both statements through UpdateDatabase. Then, under the lock that guards the
 * in-memory device dataset, it empties the cached option-unit table and refills the cache from the
 * database, so cache and tables agree afterwards.
 */
using System;

using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Data.WorkspaceMigration
{
	public class DeviceWSClearOut : IWSClearOut
	{
		/// <summary>
		/// Set and read only through FeatureName; ClearOutWSData does not use it.
		/// </summary>
		private string featureName;
		#region IWSClearOut Members

		public String FeatureName
		{
			get
			{
				return featureName;
			}
			set
			{
				featureName = value;
			}
		}

		public void ClearOutWSData()
		{
			// Two statements. The delete empties the option-unit table. The update has no where
			// clause, so it blanks these columns on every device row and leaves the columns it
			// does not list, such as DEVICE_ID, as they were.
			string[] deleteSQLs = {
			                      		"delete from DEV_OPTION_UNIT",
			                      		"update DEV_DEVICE_INFO set "
			                      		+ " DEVICE_ADDRESS=null, "
			                      		+ " SYS_LOCATION=null, "
			                      		+ " DESCRIPTION=null, "
			                      		+ " DOCUMENT_PROCESSOR=null, "
			                      		+ " PRINT_SPEED=null, "
			                      		+ " ASSET_NUMBER=null, "
			                      		+ " TOTAL_MEMORY=null, "
			                      		+ " FUNCTION_TYPE=null, "
			                      		+ " SUPPORT_DUPLEXER=null, "
			                      		+ " SUPPORT_STAPLE=null, "
			                      		+ " SUPPORT_PUNCH=null, "
			                      		+ " SUPPORT_ADDRESS_BOOK=null, "
			                      		+ " SUPPORT_DOCUMENT_BOX=null, "
			                      		+ " SUPPORT_USER_LIST=null, "
			                      		+ " SUPPORT_JOB_LOG=null, "
			                      		+ " PRINTED_PAGE_COPIER=null, "
			                      		+ " PRINTED_PAGE_PRINTER=null, "
			                      		+ " PRINTED_PAGE_FAX=null, "
			                      		+ " PRINTED_PAGE_MONOCHROME=null, "
			                      		+ " PRINTED_PAGE_SINGLE_COLOR=null, "
			                      		+ " PRINTED_PAGE_FULL_COLOR=null, "
			                      		+ " PRINTED_PAGE_DUPLEX=null, "
			                      		+ " SCANNED_PAGE_COPIER=null, "
			                      		+ " SCANNED_PAGE_OTHER=null, "
			                      		+ " TONER_LEVEL_BLACK=null, "
			                      		+ " TONER_LEVEL_CYAN=null, "
			                      		+ " TONER_LEVEL_YELLOW=null, "
			                      		+ " TONER_LEVEL_MAGENTA=null, "
			                      		+ " FIRMWARE_ENGINE=null, "
			                      		+ " FIRMWARE_FAX=null, "
			                      		+ " FIRMWARE_PANEL=null, "
			                      		+ " FIRMWARE_SCANNER=null, "
			                      		+ " RESERVED_COLUMN1=null, "
			                      		+ " RESERVED_COLUMN2=null, "
			                      		+ " RESERVED_COLUMN3=null, "
			                      		+ " SCANNED_PAGE_FAX=null, "
			                      		+ " SUPPORT_PAC=null, "
			                      		+ " SUPPORT_AUTHENTICATION = null, "
			                      		+ " SUPPORT_VMB = null, "
			                      		+ " SUPPORT_STORED_JOB = null"
			                      };
			try
			{
				// 026's cache is read again from what the statements left: kept as it was, the next
				// save of a device updated the row it cached, which the database no longer held
				// (DB concurrency violation), and every save after it failed the same way.
				lock ( DeviceInfoMemoryDB.datasetLock )
				{
					// Both statements are handed to one UpdateDatabase in a single RunSQL call,
					// while the dataset lock is held so no other holder of that lock reads the
					// cache in between.
					UpdateDatabase updateDatabase = new UpdateDatabase();
					updateDatabase.RunSQL( deleteSQLs );
					// The database holds no option-unit rows after the delete, so the cached table
					// is emptied here to match before the rest of the cache is filled again.
					DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_OPTION_UNIT"].Clear();
					DeviceInfoMemoryDB.FillDataSetFromDB();
				}
			}
			catch ( Exception e )
			{
				// Any failure from the SQL or the refill reaches the caller, and the lock is
				// released as the exception leaves the lock block.
				throw e;
			}
		}
		#endregion
	}
}
