using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.People.BusinessObjects
{
    public interface IPersonRetained : ICommonBusinessObject
    {
            int PersonId { get; set; }
        int CompanyId { get; set; }
        int? JobId { get; set; }
        /// <summary>
        /// Null means no release date has been set.
        /// </summary>
        DateTime? ReleaseDate { get; set; }
        string Notes { get; set; }
        PersonRetainedStatus Status { get; set; }
}
}
