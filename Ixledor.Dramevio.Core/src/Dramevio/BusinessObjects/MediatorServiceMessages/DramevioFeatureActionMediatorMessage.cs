/*
 * Mediator message carrying a feature command action fixed at construction, plus optional parent
 * and feature table/record pairs, refresh and load flags and an untyped sub-action.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class DramevioFeatureActionMediatorMessage : BaseMediatorMessage
    {
        public DramevioFeatureActionMediatorMessage(DramevioFeatureCommandAction featureAction)
        {
            FeatureAction = featureAction;
        }

        public DramevioFeatureCommandAction FeatureAction { get; private set; }

        public DramevioTableId ParentTableId { get; set; }
        /// <summary>
        /// Record IDs are nullable, so null means no record is given; the table IDs are not
        /// nullable.
        /// </summary>
        public int? ParentRecordId { get; set; }

        public DramevioTableId FeatureTableId { get; set; }
        public int? FeatureRecordId { get; set; }

        public bool RefreshSubRecord { get; set; }

        public bool LoadIfNotAvailable { get; set; }

        public object SubAction { get; set; }
    }
}
