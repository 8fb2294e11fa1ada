/*
 * Serializable common business object that carries only a name and an optional lead id on top of
 * the base fields.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    [Serializable]
    public class CvMarketingEvent : CommonBusinessObject, ICvMarketingEvent
    {
        #region Public Properties

        #region Eager Fields
        public string Name { get; set; }
        public int? LeadId { get; set; }
        #endregion

        #endregion
    }
}
