/*
 * Carries warning flags for extending a placement, and its DisplayOrder ranks the tags.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    public class ExtensionWarningTag
    {
        public bool HasUnextendableEndDate {get; set;}
        public bool HasPreventativeCompliance {get; set;}
        public bool HasNonPreventativeCompliance {get; set;}
        public bool HasBadWorkType {get; set;}

        /// <summary>
        /// Any of these three flags gives 0 and sorts first. HasNonPreventativeCompliance alone
        /// gives 1.
        /// </summary>
        public int DisplayOrder =>
            HasUnextendableEndDate ||
            HasPreventativeCompliance ||
            HasBadWorkType
                ? 0
                : 1;
    }
}
