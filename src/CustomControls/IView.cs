namespace CashMaker.CustomControls
{
    /// <summary>
    /// Marker for types that IVewConverterContractResolver serializes without a converter.
    /// </summary>
    public interface IView
    {
    }
}
