namespace Fenvevo.Device.Controllers.HyPASController.WSDL.Converters
{
    /// <summary>Between a controller value (TData) and the web service's entry (TWsdl).</summary>
    public interface IWsdlHyPasValueConverter<TData, TWsdl>
    {
        TData ToDataObject(TWsdl entry);

        TWsdl ToWsdlObject(TData value);
    }
}
