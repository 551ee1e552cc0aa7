/*
 * Enumerations for the wizard action, the deletion target, the state of each operation and the
 * certificate kind.
 */
namespace Fenvevo.Device.Applications.CertificateSetup
{
	public enum ActionType
	{
		Import = 0,
        Delete = 1,
		Assign = 2,
		Import_Assign  = 3,
        SetScep = 4
	}

    public enum DeletionType
    {
        Subject=0,
        Certificate=1
    }

	public enum ResultType
	{
		/// <summary>
		/// Later members follow implicitly as 1 through 4.
		/// </summary>
		Waiting = 0,
		Processing,
		Failed,
		Secceeded,
		Cancelled
	}

	public enum CertType
	{
		Device = 0,
		Root
	}

}
