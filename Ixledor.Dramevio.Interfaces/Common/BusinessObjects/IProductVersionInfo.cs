namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IProductVersionInfo
    {
            /// <summary>
        /// Major as x.0.0.0
        /// </summary>
        int Major { get; set; }
        /// <summary>
        /// Minor as 0.x.0.0
        /// </summary>
        int Minor { get; set; }
}
}
