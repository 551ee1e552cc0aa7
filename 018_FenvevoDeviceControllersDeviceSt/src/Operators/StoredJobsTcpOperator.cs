/*
 * Builds printer command strings for printing, listing and deleting stored jobs from the template
 * constants and sends each one as a single message through the base class's
 * SendSetMessage(string). The per-job methods join one formatted template per StoredJobsValue into
 * one string. The list and delete-all methods send a fixed template unchanged.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Operators
{
    class StoredJobsTcpOperator : BaseTcpOperator
    {
        /// <summary>
        /// String.Format fills {0} and {1} with job fields. The escaped quotes surround the job ID
        /// in the text that is sent.
        /// </summary>
        internal const string TEMPLATE_print_stored_jobs = "!R! JOBO \"{0}\";EXIT;";
        internal const string TEMPLATE_print_temporary_job_list = "!R! JOBL 1;EXIT;";
        internal const string TEMPLATE_print_permanent_job_list = "!R! JOBL 2;EXIT;";
        internal const string TEMPLATE_delete_stored_jobs = "!R! JOBD {0},\"{1}\";EXIT;";
        internal const string TEMPLATE_delete_all_temporary_jobs = "!R! JOBD 1;EXIT;";
        internal const string TEMPLATE_delete_all_permanent_jobs = "!R! JOBD 2;EXIT;";
        internal const string TEMPLATE_delete_all_jobs = "!R! JOBD 1;JOBD 2;EXIT;";

        /// <summary>
        /// Assigned from outside through SnmpOperator; the methods below send only through the base
        /// class's SendSetMessage.
        /// </summary>
        private StoredJobsSnmpOperator snmpOperator;

        internal StoredJobsTcpOperator(StoredJobsController parent) : base(parent)
        {
        }

        public StoredJobsSnmpOperator SnmpOperator
        {
            get { return snmpOperator; }
            set { snmpOperator = value; }
        }

        public void PrintStoredJobs(List<StoredJobsValue> list)
        {
            Log.Debug("StoredJobsTcpOperator -> PrintStoredJobs called.");
            string command = String.Empty;
            // Appends one template per job, so jobs "A" and "B" give !R! JOBO "A";EXIT;!R! JOBO
            // "B";EXIT; sent as a single message. An empty list sends an empty command.
            for (int i = 0; i < list.Count; i++)
            {
                Log.DebugObject("StoredJobsTcpOperator -> PrintStoredJobs value to add :", list[i]);
                if (i == 0)
                    command = String.Format(TEMPLATE_print_stored_jobs, list[i].ID);
                else
                    command += String.Format(TEMPLATE_print_stored_jobs, list[i].ID);
            }

            Log.Debug("StoredJobsTcpOperator -> PrintStoredJobs real_command : " + command);

            base.SendSetMessage(command);
            Log.Debug("StoredJobsTcpOperator -> PrintStoredJobs ended.");
        }

        /// <summary>
        /// Sends the fixed JOBL 1 template with no job data.
        /// </summary>
        public void PrintTemporaryJobList()
        {
            Log.Debug("StoredJobsTcpOperator -> PrintTemporaryJobList called.");
            string command = TEMPLATE_print_temporary_job_list;

            Log.Debug("StoredJobsTcpOperator -> PrintTemporaryJobList real_command : " + command);
            
            base.SendSetMessage(command);
            Log.Debug("StoredJobsTcpOperator -> PrintTemporaryJobList ended.");
        }

        /// <summary>
        /// Sends the fixed JOBL 2 template with no job data.
        /// </summary>
        public void PrintPermanentJobList()
        {
            Log.Debug("StoredJobsTcpOperator -> PrintPermanentJobList called.");
            string command = TEMPLATE_print_permanent_job_list;

            Log.Debug("StoredJobsTcpOperator -> PrintPermanentJobList real_command : " + command);
            
            base.SendSetMessage(command);
            Log.Debug("StoredJobsTcpOperator -> PrintPermanentJobList ended.");
        }

        public void DeleteStoredJobs(List<StoredJobsValue> list)
        {
            Log.Debug("StoredJobsTcpOperator -> DeleteStoredJobs called.");
            string command = String.Empty;
            // Each entry pairs the job's Status, as its integer value, with its ID. A job with
            // Status value 1 and ID "A" adds !R! JOBD 1,"A";EXIT; to the command.
            for (int i = 0; i < list.Count; i++)
            {
                Log.DebugObject("StoredJobsTcpOperator -> DeleteStoredJobs value to add :", list[i]);
                if (i == 0)
                    command = String.Format(TEMPLATE_delete_stored_jobs, (int) list[i].Status, list[i].ID);
                else
                    command += String.Format(TEMPLATE_delete_stored_jobs, (int) list[i].Status, list[i].ID);
            }

            Log.Debug("StoredJobsTcpOperator -> DeleteStoredJobs real_command : " + command);

            base.SendSetMessage(command);
            Log.Debug("StoredJobsTcpOperator -> DeleteStoredJobs ended.");
        }

        /// <summary>
        /// Sends the fixed JOBD 1 template without naming any job.
        /// </summary>
        public void DeleteAllTemporaryJobs()
        {
            Log.Debug("StoredJobsTcpOperator -> DeleteAllTemporaryJobs called.");
            string command = TEMPLATE_delete_all_temporary_jobs;

            Log.Debug("StoredJobsTcpOperator -> DeleteAllTemporaryJobs real_command : " + command);
            
            base.SendSetMessage(command);
            Log.Debug("StoredJobsTcpOperator -> DeleteAllTemporaryJobs ended.");
        }

        /// <summary>
        /// Sends the fixed JOBD 2 template without naming any job.
        /// </summary>
        public void DeleteAllPermanentJobs()
        {
            Log.Debug("StoredJobsTcpOperator -> DeleteAllPermanentJobs called.");
            string command = TEMPLATE_delete_all_permanent_jobs;

            Log.Debug("StoredJobsTcpOperator -> DeleteAllPermanentJobs real_command : " + command);
            
            base.SendSetMessage(command);
            Log.Debug("StoredJobsTcpOperator -> DeleteAllPermanentJobs ended.");
        }

        public void DeleteAllJobs()
        {
            Log.Debug("StoredJobsTcpOperator -> DeleteAllJobs called.");
            // Puts both group delete commands into one string before a single EXIT, so one send
            // covers JOBD 1 and JOBD 2.
            string command = TEMPLATE_delete_all_jobs;

            Log.Debug("StoredJobsTcpOperator -> DeleteAllJobs real_command : " + command);
            
            base.SendSetMessage(command);
            Log.Debug("StoredJobsTcpOperator -> DeleteAllJobs ended.");
        }
    }
}
