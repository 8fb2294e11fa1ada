/*
 * Extends the business terms record with read-side data: the negotiating contact's title, names
 * and job title, the negotiating user's names, the status item's name, colour and system type, and
 * text for placement fee, rebate stage and document data.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class BusinessTermsSelectDto : BusinessTermsDto, IBusinessTermsSelectDto
    {
        //Other properties
        public string NegotiatingContactJobTitle { get; set; }
        public string PlacementFeeData { get; set; }
        public string RebateStageData { get; set; }
        public string DocumentData { get; set; }

        //for negotiating contact
        public string NegotiatingContactTitle { get; set; }
        public string NegotiatingContactFirstName { get; set; }
        public string NegotiatingContactMiddleName { get; set; }
        public string NegotiatingContactLastName { get; set; }

        //for negotaitng user
        public string NegotiatingUserFirstName { get; set; }			//Negotiating User first name
        public string NegotiatingUserLastName { get; set; }			//Negotiating User last name

        //for status list item
        public string StatusListItemName { get; set; }
        /// <summary>
        /// Colour and system type are nullable, like StatusListItemId on the base type.
        /// </summary>
        public int? StatusListItemColour { get; set; }
        public int? StatusListItemSystemType { get; set; }
    }
}
