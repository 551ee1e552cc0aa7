/*
 * Queues the SQL inserts that bring a workspace database's polling tables up to date from an older
 * schema version, as one module of the workspace migration. PrepareMigrationSQL picks blocks of
 * statements by the old version string and passes each one to PrepareSQL on the given
 * UpdateDatabase. When those statements run is up to that object. Rows go into DEV_POLLING_DATA,
 * which defines a polling entry, and DEV_POLLING_PROPERTY, which links a polling ID to a property
 * ID with a null IDPARAM. MigrateXmlData does nothing.
 */
using Fenvevo.Core.Workspace.Migration;

namespace Fenvevo.Device.Data.WorkspaceMigration
{
	/// <summary>
	/// Has no fields, so what a call queues depends only on its two arguments.
	/// </summary>
	internal class MigratePollingData : IWSModuleMigration
	{
		#region IWSModuleMigration Members

		/// <summary>
		/// Each switch below is independent, so one old version runs the blocks of every version
		/// after it in sequence: "1.0" runs all four, and "1.5" runs the last two. A version that no
		/// case names, or a null version, queues nothing here.
		/// </summary>
		public void PrepareMigrationSQL(UpdateDatabase migrateDatabase, string oldVersion)
		{
			// update data base script for version 1.1

			switch (oldVersion)
			{
				// Only "1.0" matches here, so a database already at "1.1" skips these links. They
				// attach properties to PID_INIT and PID_REFRESH, which no block in this class
				// creates.
				case "1.0":
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 10998, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 10998, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 2104349, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 2104349, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 2104350, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 2104350, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 5124, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 5124, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 5118, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 5118, NULL)");
					// 5118 is the one property in this block that is also linked to PID_COUNTER,
					// so it gets three rows instead of two.
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_COUNTER', 5118, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 5126, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 5126, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 5312, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 5312, NULL)");
					break;
			}

			// update data base script from version 1.2

			switch (oldVersion)
			{
				// "1.0" and "1.1" both land here. Each new polling row is queued ahead of the
				// links that name it.
				case "1.0":
				case "1.1":
					// The new entry is enabled ('True'), with a cycle duration of 0 in unit SECOND
					// and an empty cron expression. Its start and end times are both cast from the
					// string '01.01.0001'.
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_DATA(POLLING_ID, POLLING_NAME, POLLING_DESC, ENABLE, START_TIME, END_TIME, CYCLE_DURATION, CYCLE_UNIT, CRON_EXPRESSION)VALUES     ('PID_ACCOUNT', 'Account Polling', '', 'True', cast('01.01.0001' as timestamp), cast('01.01.0001' as timestamp), 0, 'SECOND', '')");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5001, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5003, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5004, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5006, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5016, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5019, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5021, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5036, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5105, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 10998, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5095, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5014, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 5096, NULL)");

					// This second entry has the same defaults as PID_ACCOUNT. Its properties 5003
					// and 5004 are also linked to PID_ACCOUNT above, so each gets one row per
					// polling ID.
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_DATA(POLLING_ID, POLLING_NAME, POLLING_DESC, ENABLE, START_TIME, END_TIME, CYCLE_DURATION, CYCLE_UNIT, CRON_EXPRESSION)VALUES     ('PID_MODEL_NAME', 'Model Name', '', 'True', cast('01.01.0001' as timestamp), cast('01.01.0001' as timestamp), 0, 'SECOND', '')");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_MODEL_NAME', 5003, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_MODEL_NAME', 5004, NULL)");
					break;
			}

			// Worked example for "1.3": the first two switches queue nothing. This one queues the
			// five 8005 links, then jumps to the "1.5" block for four more, and the last switch
			// adds four, giving 13 statements in all.
			switch (oldVersion)
			{
				// Every version up to "1.4" reaches this case, and goes on to the "1.5" links.
				case "1.0":
				case "1.1":
				case "1.2":
				case "1.3":
				case "1.4":
					// 8005 is linked to five polling IDs, including PID_TRAPREFRESH and
					// PID_STATUS, which no block here creates.
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_INIT', 8005, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_REFRESH', 8005, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_TRAPREFRESH', 8005, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_ACCOUNT', 8005, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES     ('PID_STATUS', 8005, NULL)");
					// C# does not let a non-empty case fall through, so the jump has to be written
					// out. A break here would stop versions up to "1.4" from getting the 60000 and
					// 5317 links.
					goto case "1.5";
				// "1.5" and every version before it also match the next switch, so they receive
				// both these links and the 60005 and 6331 links below.
				case "1.5":
					// add new version 1.6 for CUC
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_INIT', 60000, NULL)");
					// PID_INIT and PID_REFRESH each get one row for 60000 and one for 5317.
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_REFRESH', 60000, NULL)");
					
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_INIT', 5317, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_REFRESH', 5317, NULL)");
					// This break leaves only this switch, so the next switch still runs.
					break;
			}

			// "1.6" runs only this block. Older versions run it right after the block above.
			switch (oldVersion)
			{
				case "1.0":
				case "1.1":
				case "1.2":
				case "1.3":
				case "1.4":
				case "1.5":
				// Matching is an exact, case-sensitive string comparison. A later version such as
				// "1.7", or a differently written one such as "1.0.0", matches no case in any of
				// the four switches and queues nothing.
				case "1.6":
					// add new version 1.7 for MG
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_INIT', 60005, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_REFRESH', 60005, NULL)");

					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_INIT', 6331, NULL)");
					migrateDatabase.PrepareSQL(@"INSERT INTO DEV_POLLING_PROPERTY(POLLING_ID, PROPERTY_ID, IDPARAM)VALUES ('PID_REFRESH', 6331, NULL)");
					break;
			}
		}

		/// <summary>
		/// The body is empty, so a call with any version, null included, changes nothing. For this
		/// module all migration goes through the SQL path.
		/// </summary>
		public void MigrateXmlData(string oldVersion)
		{
		}

		#endregion
	}
}
