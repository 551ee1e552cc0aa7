/*
 * Queues schema changes for the communication tables when a workspace comes from version 1.0 or
 * 1.1; every other version gets no statements. A 1.0 workspace first widens two login columns,
 * adds five login columns and creates DEV_CONNECTION_KMWSDL with its keys. Both 1.0 and 1.1 then
 * get the shared steps after the switch, which widen login and connection-parameter columns.
 * Statements are only queued here, and the caller runs them later.
 */
using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Device.Data.WorkspaceMigration
{
	internal class MigrateCommunicationData : IWSModuleMigration
	{
		#region IWSModuleMigration Members

		public void PrepareMigrationSQL( UpdateDatabase migrateDatabase, string oldVersion )
		{
			switch ( oldVersion )
			{
				case "1.0":
					// For 1.0, USER_LIST_USERNAME and USER_LIST_PASSWORD are widened to 1024 here
					// and to 2048 after the switch, so both alters are queued in that order.
					migrateDatabase.PrepareSQL(
						@"alter table DEV_CONNECTION_LOGIN alter USER_LIST_USERNAME type varchar(1024)" );
					migrateDatabase.PrepareSQL(
						@"alter table DEV_CONNECTION_LOGIN alter USER_LIST_PASSWORD type varchar(1024)" );

					migrateDatabase.PrepareSQL(
						@"alter table DEV_CONNECTION_LOGIN add ACCOUNTING_ADMINISTRATOR_CODE varchar(256)" );
					migrateDatabase.PrepareSQL(
						@"alter table DEV_CONNECTION_LOGIN add USER_INFORMATION integer" );
					migrateDatabase.PrepareSQL(
						@"alter table DEV_CONNECTION_LOGIN add AUTHENTICATE_MODE integer" );
					migrateDatabase.PrepareSQL(
						@"alter table DEV_CONNECTION_LOGIN add USERNAME_FOR_ACCOUNTING varchar(1024)" );
					migrateDatabase.PrepareSQL(
						@"alter table DEV_CONNECTION_LOGIN add PASSWORD_FOR_ACCOUNTING varchar(1024)" );

					migrateDatabase.PrepareSQL(
						"create table DEV_CONNECTION_KMWSDL ( DEVICE_ID     VARCHAR(64) NOT NULL, MAC_ADDRESS   VARCHAR(16) NOT NULL, IP_ADDRESS    VARCHAR(64) NOT NULL, USE_WSDL      INTEGER, WSDL_PORT     INTEGER, WSDL_TIMEOUT  INTEGER, USE_SSL       INTEGER) " );

					// The primary key is the same column set as the foreign key into
					// DEV_CONNECTION. Each DEV_CONNECTION row therefore has at most one KMWSDL
					// row, and deleting it deletes that row.
					migrateDatabase.PrepareSQL(
						"alter table DEV_CONNECTION_KMWSDL add constraint PK_DEV_CONNECTION_KMWSDL primary key (DEVICE_ID, MAC_ADDRESS, IP_ADDRESS)" );
					migrateDatabase.PrepareSQL(
						"alter table DEV_CONNECTION_KMWSDL add constraint FK_DEV_CONNECTION_KMWSDL_1 FOREIGN KEY (DEVICE_ID, MAC_ADDRESS, IP_ADDRESS) REFERENCES DEV_CONNECTION (DEVICE_ID, MAC_ADDRESS, IP_ADDRESS) ON DELETE CASCADE" );
					break;

				// 1.1 adds nothing of its own; break leaves the switch so it reaches the shared
				// steps below.
				case "1.1":
					break;

				// This is return, not break, so versions other than 1.0 and 1.1, and a null
				// version, skip the shared steps.
				default:
					return;
			}
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_LOGIN alter USER_LIST_USERNAME type varchar(2048)" );
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_LOGIN alter USER_LIST_PASSWORD type varchar(2048)" );
			// ACCOUNTING_ADMINISTRATOR_CODE and the two accounting columns were added in the 1.0
			// case, so these alters rely on being queued after those adds.
			migrateDatabase.PrepareSQL(
				@"alter table DEV_CONNECTION_LOGIN alter ACCOUNTING_ADMINISTRATOR_CODE type varchar(512)" );
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_LOGIN alter USERNAME_FOR_ACCOUNTING type varchar(2048)" );
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_LOGIN alter PASSWORD_FOR_ACCOUNTING type varchar(2048)" );
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_PARAMS alter WRITE_COMMUNITY type varchar(1024)" );
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_PARAMS alter V3_USERNAME type varchar(1024)" );
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_PARAMS alter V3_PASSWORD type varchar(1024)" );
			migrateDatabase.PrepareSQL( @"alter table DEV_CONNECTION_PARAMS alter COMMAND_CENTER_PASSWORD type varchar(1024)" );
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
