/*
 * Signatures for routines that run with an IProgressSender; the second variant also takes an array
 * of parameters.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public delegate void ProgressRoutineDelegate(IProgressSender progSender);
    public delegate void ProgressRoutineDelegateParams(IProgressSender progSender, object[] prms);
}
