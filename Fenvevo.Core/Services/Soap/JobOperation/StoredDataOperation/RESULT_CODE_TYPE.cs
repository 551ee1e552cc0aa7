namespace Fenvevo.Core.Services.Soap.JobOperation.StoredDataOperation
{
    /// <summary>The result of the stored_data_operation web service's calls (020's digital signature keeps one).</summary>
    public enum RESULT_CODE_TYPE
    {
        SUCCESS,
        ACCESS_ERROR,
        INTERNAL_ERROR,
    }
}
