/*
 * Queues schema changes for the device information tables for workspaces of version 1.0 through
 * 1.6. In the first switch, an older version collects the new DEV_DEVICE_INFO columns, the
 * DEV_NOTIFICATION_ALERT table and the new DEV_NOTIFICATION_SETTINGS columns. The second switch
 * adds DEV_SERIAL_SUBUNIT and AVAILABLE_BOX for every version up to 1.6. Any other version queues
 * nothing, and MigrateXmlData does nothing.
 */
using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Device.Data.WorkspaceMigration
{
	internal class MigrateDeviceInfoData : IWSModuleMigration
	{
		#region IWSModuleMigration Members

		public void PrepareMigrationSQL( UpdateDatabase migrateDatabase, string oldVersion )
		{
			// Each case goes on to the next version's steps, so a "1.0" workspace gets every group
			// of columns and tables below.
			switch ( oldVersion )
			{
				case "1.0":
					migrateDatabase.PrepareSQL( "alter table DEV_DEVICE_INFO add SCANNED_PAGE_FAX DECIMAL(16,0)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add KM_WSDL_VERSION varchar(32)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add SUPPORT_PAC varchar(32)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add SUPPORT_AUTHENTICATION varchar(32)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add SUPPORT_VMB varchar(32)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add SUPPORT_STORED_JOB varchar(32)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add SUPPORT_HARD_DISK varchar(16)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add FIRMWARE_FAX_2 varchar(32)" );
					// goto case is needed because C# does not let a non-empty case section fall
					// into the next label.
					goto case "1.1";
				case "1.1":
				case "1.2":
				case "1.3":
					// A "1.2" workspace enters here, skips the 1.0 columns and goes on to the 1.4
					// group.
					migrateDatabase.PrepareSQL( @"CREATE TABLE DEV_NOTIFICATION_ALERT (
                                                DEVICE_ID             VARCHAR(64) NOT NULL,
                                                ALERT                 INTEGER NOT NULL,
                                                TIME_OF_LAST_SENDING  TIMESTAMP NOT NULL
                    );" );
					// The primary key on (DEVICE_ID, ALERT) keeps one last-sending time per alert
					// per device.
					migrateDatabase.PrepareSQL( @"ALTER TABLE DEV_NOTIFICATION_ALERT ADD CONSTRAINT PK_DEV_NOTIFICATION_ALERT PRIMARY KEY (DEVICE_ID, ALERT);" );
					// The NOT NULL column has a default, so existing rows in
					// DEV_NOTIFICATION_SETTINGS receive a value when it is added.
					migrateDatabase.PrepareSQL( @"ALTER TABLE DEV_NOTIFICATION_SETTINGS ADD SUPPRESSING_TIME_TICKS BIGINT DEFAULT 0 NOT NULL;" );
					migrateDatabase.PrepareSQL( @"ALTER TABLE DEV_NOTIFICATION_SETTINGS ADD ENABLED_SUPPRESSING_TIME SMALLINT DEFAULT 1 NOT NULL;" );
					// TONNER_LEVEL is nullable with no default, so existing rows get null.
					migrateDatabase.PrepareSQL( @"ALTER TABLE DEV_NOTIFICATION_SETTINGS ADD TONNER_LEVEL SMALLINT;" );
					goto case "1.4";

				case "1.4":
				case "1.5":
					// 1.4 and 1.5 start here and get only these two columns from the first switch.
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add HYPAS_EMB_API varchar(32)" );
					migrateDatabase.PrepareSQL( @"alter table DEV_DEVICE_INFO add FIRMWARE_PANEL_BROWSER varchar(32)" );

					// break ends the chain; 1.6, 1.7 or any other value matches no case in the
					// first switch.
					break;
			}

			// Second switch, so every older version gets its steps above and the subunit table;
			// "1.6" gets only the subunit table.
			switch ( oldVersion )
			{
				case "1.0":
				case "1.1":
				case "1.2":
				case "1.3":
				case "1.4":
				case "1.5":
				case "1.6":
					// The subunit table has no primary key and nullable columns, so one device can
					// have several subunit rows.
					migrateDatabase.PrepareSQL(
						@"CREATE TABLE DEV_SERIAL_SUBUNIT (
                                                DEVICE_ID VARCHAR(64) CHARACTER SET UTF8 COLLATE UTF8,
                                                SUBUNIT_SERIAL_TYPE VARCHAR(64) CHARACTER SET UTF8 COLLATE UTF8,
                                                SUBUNIT_SERIAL_NUMBER VARCHAR(64) CHARACTER SET UTF8 COLLATE UTF8
                    )" );
					// Queued after the CREATE TABLE so the table exists when the constraint is
					// added. The constraint ties each non-null DEVICE_ID to a DEV_DEVICE_INFO row.
					migrateDatabase.PrepareSQL(
						@"ALTER TABLE DEV_SERIAL_SUBUNIT ADD CONSTRAINT DEV_INFO_SERIAL_SUBUNIT_FK FOREIGN KEY (DEVICE_ID) REFERENCES DEV_DEVICE_INFO(DEVICE_ID)" );


					migrateDatabase.PrepareSQL(
						@"ALTER TABLE DEV_DEVICE_INFO ADD AVAILABLE_BOX varchar(32) CHARACTER SET UTF8 COLLATE UTF8" );
					break;
			}
		}

		/// <summary>
		/// No XML data to migrate for this module.
		/// </summary>
		public void MigrateXmlData( string oldVersion )
		{
		}

		#endregion
	}
}
