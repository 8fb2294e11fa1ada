using System;
using System.Collections.Generic;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Attributes;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// ContactMarketingData
    /// </summary>
    public class ContactMarketingData : IContactMarketingData
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// CompanyId
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// PersonId
        /// </summary>
        public int PersonId { get; set; }

        /// <summary>
        /// CompanyName
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// FirstName
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// MiddleName
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// LastName
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// JobTitle
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// RecordImagePermissionGroup
        /// </summary>
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// LastMarketedToDate
        /// </summary>
        public DateTime? LastMarketedToDate { get; set; }

        /// <summary>
        /// Communications
        /// </summary>
        public IList<ICommunication> Communications { get; set; }

        /// <summary>
        /// Is last marketed to ok
        /// </summary>
        /// <param name="marketingElapsedDays">Marketing elapsed days</param>
        /// <returns>Bool</returns>
        public bool IsLastMarketedToOk(int marketingElapsedDays)
        {
            // A contact with no marketed date can always be marketed. For example, with 30 days on
            // 31 March, only dates before 1 March count as ok. The compare is strict, so a date
            // exactly on the cutoff is not ok.
            return LastMarketedToDate == null || LastMarketedToDate < DateTime.Today.AddDays(-marketingElapsedDays);
        }
    }
}
