/*
 * Holds a list of JobViewValue entries and looks up or removes entries by job number through a
 * linear search.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.JobController.ValueObjects
{
    public class JobListValue
    {
        private List<JobViewValue> jobs;

        public JobListValue()
        {
            jobs = new List<JobViewValue>();
        }

        /// <summary>
        /// Keeps the passed list itself rather than a copy, so changes made through either
        /// reference appear in both.
        /// </summary>
        public JobListValue(List<JobViewValue> jobs)
        {
            this.jobs = jobs;
        }

        public List<JobViewValue> Jobs
        {
            get
            {
                return jobs;
            }
            set
            {
                jobs = value;
            }
        }

        public void AddJob(JobViewValue job)
        {
            jobs.Add(job);
        }

        public JobViewValue GetJob(int jobNumber)
        {
            return FindJob(jobNumber);
        }

        /// <summary>
        /// Matches on Number only, so the returned instance may be a different object from the
        /// argument.
        /// </summary>
        public JobViewValue GetJob(JobViewValue job)
        {
            return FindJob(job.Number);
        }

        public void RemoveJob(int removedJobNumber)
        {
            JobViewValue job = FindJob(removedJobNumber);

            if (job != null)
                jobs.Remove(job);                        
        }

        public void RemoveJob(JobViewValue removedJob)
        {
            JobViewValue job = FindJob(removedJob.Number);

            if (job != null)
                jobs.Remove(job);
        }

        /// <summary>
        /// Returns the first entry whose Number matches, or null if there is none. When numbers
        /// repeat, later duplicates are never returned, and each RemoveJob call removes only the
        /// first match.
        /// </summary>
        private JobViewValue FindJob(int jobNumber)
        {
            JobViewValue foundedJob = null;

            foreach (JobViewValue job in this.jobs)
            {
                if (job.Number == jobNumber)
                {
                    foundedJob = job;
                    break;
                }
            }

            return foundedJob;
        }
    }
}
