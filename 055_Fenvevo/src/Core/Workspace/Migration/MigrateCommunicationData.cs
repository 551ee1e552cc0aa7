/*
 * Builds the schema changes that bring the communication tables of a version 1.0 workspace
 * database up to date, handing each SQL statement to the UpdateDatabase passed in as a one-element
 * array. The old version string decides the work, and only "1.0" yields statements. For that
 * version the login table is widened and extended first, then a new per-connection table is
 * created and tied to DEV_CONNECTION.
 */
using System;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Core.Workspace.Migration
{
	class MigrateCommunicationData : IWSModuleMigration
	{
		#region Public methods

		/// <summary>
		/// Prepare migration database.
		/// </summary>
		/// <param name="migrateDatabase">Instance UpdateDatabase</param>
		/// <param name="oldVersion">Old version</param>
		public void PrepareMigrationSQL( UpdateDatabase migrateDatabase, String oldVersion ) {
			// Check old version
			switch ( oldVersion ) {
			// Any other version string, null included, matches no case, so nothing is prepared for
			// it.
			case "1.0":
				// USER_LIST_USERNAME
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_LOGIN alter USER_LIST_USERNAME type varchar(1024)", } );

				// USER_LIST_PASSWORD
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_LOGIN alter USER_LIST_PASSWORD type varchar(1024)", } );

				// ACCOUNTING_ADMINISTRATOR_CODE
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_LOGIN add ACCOUNTING_ADMINISTRATOR_CODE varchar(256)", } );


				// USER_INFORMATION
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_LOGIN add USER_INFORMATION integer", } );

				// AUTHENTICATE_MODE
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_LOGIN add AUTHENTICATE_MODE integer", } );

				// USERNAME_FOR_ACCOUNTING
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_LOGIN add USERNAME_FOR_ACCOUNTING varchar(1024)", } );

				// PASSWORD_FOR_ACCOUNTING
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_LOGIN add PASSWORD_FOR_ACCOUNTING varchar(1024)", } );

				// Create DEV_CONNECTION_KMWSDL table
				migrateDatabase.PrepareSQL( new string[] { "create table DEV_CONNECTION_KMWSDL ( DEVICE_ID     VARCHAR(64) NOT NULL, MAC_ADDRESS   VARCHAR(16) NOT NULL, IP_ADDRESS    VARCHAR(64) NOT NULL, USE_WSDL      INTEGER, WSDL_PORT     INTEGER, WSDL_TIMEOUT  INTEGER, USE_SSL       INTEGER) ", } );
				// Must come after the create statement above, since it names the new table; the
				// key uses the same three columns that identify a DEV_CONNECTION row.
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_KMWSDL add constraint PK_DEV_CONNECTION_KMWSDL primary key (DEVICE_ID, MAC_ADDRESS, IP_ADDRESS)", } );
				// With ON DELETE CASCADE, deleting a DEV_CONNECTION row also deletes its matching
				// row here, so no row outlives its connection.
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_CONNECTION_KMWSDL add constraint FK_DEV_CONNECTION_KMWSDL_1 FOREIGN KEY (DEVICE_ID, MAC_ADDRESS, IP_ADDRESS) REFERENCES DEV_CONNECTION (DEVICE_ID, MAC_ADDRESS, IP_ADDRESS) ON DELETE CASCADE", } );
				break;
			}
		}

		/// <summary>
		/// Migration xml data.
		/// </summary>
		/// <param name="oldVersion">Old version</param>
		public void MigrateXmlData( String oldVersion ) {
		}

		#endregion

	}
}
