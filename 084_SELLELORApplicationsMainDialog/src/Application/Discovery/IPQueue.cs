/*
 * Hands out the addresses from a first to a last address, one per call, to any number of threads.
 * The first GetNextIP returns firstip. Each later call asks BaseInetAddress.GetNextIP for the
 * successor of the current address, and once that gives null the queue stays finished.
 */
using System;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    public class IPQueue
    {
        private string firstip;
        private string curip;
        private string lastip;
        private bool done;

        public IPQueue(string firstip, string lastip)
        {
            this.firstip = firstip;
            this.lastip = lastip;
        }

        public string GetNextIP()
        {
            try
            {
                // Locking serialises reads and updates of curip, so concurrent callers each
                // advance the position once.
                lock (this)
                {
                    if (done || firstip == null || lastip == null)
                    {
                        return null;
                    }
                    curip = (curip == null) ? firstip : BaseInetAddress.GetNextIP(curip, lastip);
                    if (curip == null)
                    {
                        done = true;
                    }
                    return curip;
                }
            }
            catch (System.Threading.ThreadInterruptedException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
