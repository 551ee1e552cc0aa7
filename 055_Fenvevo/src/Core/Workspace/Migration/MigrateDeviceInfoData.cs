/*
 * Builds the schema changes for the device information table of a version 1.0 workspace database,
 * handing each new column to the UpdateDatabase passed in as its own one-statement array. Only the
 * "1.0" version string produces statements. They only add columns, so existing rows keep their
 * data and the new columns start as null.
 */
using System;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Core.Workspace.Migration
{
	class MigrateDeviceInfoData : IWSModuleMigration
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
			// Each statement adds one column with no default or NOT NULL clause, so it can apply
			// to a table that already has rows; any other version, or null, skips the whole block.
			case "1.0":
				// SCANNED_PAGE_FAX
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add SCANNED_PAGE_FAX DECIMAL(16,0)", } );

				// KM_WSDL_VERSION
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add KM_WSDL_VERSION varchar(32)", } );

				// SUPPORT_PAC
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add SUPPORT_PAC varchar(32)", } );

				// SUPPORT_AUTHENTICATION
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add SUPPORT_AUTHENTICATION varchar(32)", } );

				// SUPPORT_VMB
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add SUPPORT_VMB varchar(32)", } );

				// SUPPORT_STORED_JOB
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add SUPPORT_STORED_JOB varchar(32)", } );

				// SUPPORT_HARD_DISK
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add SUPPORT_HARD_DISK varchar(16)", } );

				// FIRMWARE_FAX_2
				migrateDatabase.PrepareSQL( new string[] { "alter table DEV_DEVICE_INFO add FIRMWARE_FAX_2 varchar(32)", } );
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
