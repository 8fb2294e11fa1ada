using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects
{
    public interface IPersonCvMarketingData
    {
            /// <summary>
        /// Gets or sets the person exclusions.
        /// </summary>
        /// <value>
        /// The person exclusions.
        /// </value>
        IList<IPersonExclusion> PersonExclusions { get; set; }
        /// <summary>
        /// Gets or sets the placements.
        /// </summary>
        /// <value>
        /// The placements.
        /// </value>
        IList<IPlacement> Placements { get; set; }
        /// <summary>
        /// Gets or sets the relationships.
        /// </summary>
        /// <value>
        /// The relationships.
        /// </value>
        IList<IPersonRelationship> Relationships { get; set; }
}
}
