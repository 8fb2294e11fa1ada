namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IBaseSelectParameters
    {
        /// <summary>
        /// The text to use to perform a "Search in view" filter. Used to filter large lists by text.
        /// </summary>
        string FilterText { get; set; }
    }
}
