/*
 * Attaches one applicant type list item to any record, which is named by a table id plus a record
 * id. It also carries a display name and an optional colour for that type.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Represent a Applicant Type entity.
    /// </summary>
    [DataContract()]
    public class ApplicantTypeLink : CommonBusinessObject, IApplicantTypeLink
    {
        #region IApplicantTypeLink Members

        /// <summary>
        /// DataContract serialization is opt-in, so only the three members marked DataMember are
        /// written; Name and Colour are left out.
        /// </summary>
        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }

        [DataMember(Name = "TypeListItemId")]
        public int TypeListItemId { get; set; }

        public string Name { get; set; }
        public int? Colour { get; set; }
 
        #endregion
    }
}
