/*
 * Holds a nullable category id, a category name and a non-nullable MinimumRequired count as plain
 * settable properties, with no logic of its own.
 */
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.BusinessObjects.MandatoryFields {
    public class KeywordMandatoryFieldRequiredLevel : IKeywordMandatoryFieldRequiredLevel {
        public int? CategoryId {
            get; set;
        }

        public string CategoryName {
            get; set;
        }

        public int MinimumRequired {
            get; set;
        }
    } 
}
