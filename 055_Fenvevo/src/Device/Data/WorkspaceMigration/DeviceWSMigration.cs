/*
 * Migrates a workspace's device tables from an older version in two passes over three module
 * migrators. First each module queues its SQL on one shared UpdateDatabase, which then runs it
 * all. Then each module migrates its XML data. Progress goes to the background worker in equal
 * steps from the start value toward the end value.
 */
using System;
using System.ComponentModel;

using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;

using Fenvevo.Device.Data.WorkspaceMigration;

namespace Fenvevo.Device.Data.WorkspaceMigration
{
	public class DeviceWSMigration : IWSMigration
	{
		private string featureName;
		#region IWSMigration Members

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

		public void MigrateWSData( string oldWSVersion, BackgroundWorker bgwImport, int nStartProgress, int nEndProgress )
		{
			// A "1.7" workspace returns at once and reports no progress.
			if ( oldWSVersion == "1.7" )
				return;
            
			UpdateDatabase migrateDatabase = new UpdateDatabase();
			IWSModuleMigration[] migrateModules ={
			                                   	  new MigrateDeviceInfoData(),
			                                   	  new MigratePollingData(),
			                                   	  new MigrateCommunicationData()
			                                   };
			// There are three prepare steps, two after RunSQL and three XML steps, which is
			// Length*2+2 = 8. Example: start 0 and end 100 give 100/8 = 12 by integer division, so
			// the last report is 96, not 100.
			int nStep = ( nEndProgress - nStartProgress ) / ( migrateModules.Length * 2 + 2 );
			int nProgress = nStartProgress;
			try
			{
				for ( int nMigrate = 0; nMigrate < migrateModules.Length; nMigrate++ )
				{
					IWSModuleMigration module = migrateModules[ nMigrate ];
					module.PrepareMigrationSQL( migrateDatabase, oldWSVersion );

					nProgress += nStep;
					bgwImport.ReportProgress( nProgress );
				}

				// Runs every statement the three modules queued, only after all of them have
				// prepared.
				migrateDatabase.RunSQL();

				// Two steps are reported here with no work between them, which makes up the
				// Length*2+2 count.
				nProgress += nStep;
				bgwImport.ReportProgress( nProgress );

				nProgress += nStep;
				bgwImport.ReportProgress( nProgress );

				for ( int nMigrate = 0; nMigrate < migrateModules.Length; nMigrate++ )
				{
					IWSModuleMigration module = migrateModules[ nMigrate ];

					module.MigrateXmlData( oldWSVersion );

					nProgress += nStep;
					bgwImport.ReportProgress( nProgress );
				}
			}
			catch ( Exception e )
			{
				throw e;
			}
		}
		#endregion
	}
}
