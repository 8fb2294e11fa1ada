using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IBusinessTermsSelectDto : ICommonDataTransferObject, IBusinessTermsDto
    {
        string StatusListItemName { get; set; }
        int? StatusListItemSystemType { get; set; }
        /// <summary>
        /// Colour and system type come from the status list item and stay null when no status is
        /// set.
        /// </summary>
        int? StatusListItemColour { get; set; }
        string NegotiatingContactJobTitle { get; set; }
        string NegotiatingContactTitle { get; set; }
        string NegotiatingContactFirstName { get; set; }
        string NegotiatingContactMiddleName { get; set; }
        string NegotiatingContactLastName { get; set; }
        string NegotiatingUserFirstName { get; set; }
        string NegotiatingUserLastName { get; set; }
        string RebateStageData { get; set; }
        string PlacementFeeData { get; set; }
        string DocumentData { get; set; }
}
}
