namespace CashMaker.ViewModels
{
    /// <summary>
    /// A page that a page host shows.
    /// </summary>
    public interface IPageViewModel
    {
        string Name { get; }
    }
}
