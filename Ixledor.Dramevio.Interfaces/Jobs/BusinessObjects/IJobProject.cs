using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobProject : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the CompanyId
        /// </summary>
        int CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        string Description { get; set; }
}
}
