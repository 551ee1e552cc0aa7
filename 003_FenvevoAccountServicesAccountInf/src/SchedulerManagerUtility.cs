/*
 * Reads the names of Quartz jobs in one group from the default scheduler, then keeps those whose
 * names contain any of a set of device ids.
 */
using Fenvevo.Core.Services.Scheduler;
using Quartz;
using System.Collections.Generic;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
    public sealed class SchedulerManagerUtility
    {
        public const string DefaultGroupName = "default";

        public static List<string> GetJobNames(string groupName)
        {
            var jobNames = new List<string>();
            // Blocks on the asynchronous key lookup through Result and keeps only the names of
            // jobs whose group equals groupName exactly.
            var jobs = System.Linq.Enumerable.Select(SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler().GetJobKeys(Quartz.Impl.Matchers.GroupMatcher<JobKey>.GroupEquals(groupName)).Result, k => k.Name);
            if (jobs != null)
            {
                jobNames.AddRange(jobs);

            }
            return jobNames;
        }

        public static List<string> GetJobNamesFor(IEnumerable<string> jobNames, IEnumerable<string> deviceIdList)
        {
            var jobs = new List<string>();
            foreach (var jobName in jobNames)
            {
                foreach (var deviceId in deviceIdList)
                {
                    // This is a substring test, so job "poll-dev12" matches both "dev1" and
                    // "dev12" and is added twice.
                    if (jobName.Contains(deviceId))
                        jobs.Add(jobName);
                }

            }
            return jobs;
        }
    }
}
