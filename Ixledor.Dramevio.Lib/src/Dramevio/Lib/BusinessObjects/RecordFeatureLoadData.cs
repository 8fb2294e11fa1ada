/*
 * Immutable holder for the table id, feature id and optional record id used to load a record
 * feature, plus the DoRefresh flag. Every value is set once in the constructor and is only
 * readable after that.
 */
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Lib.BusinessObjects
{
	public class RecordFeatureLoadData
	{
		public RecordFeatureLoadData(DramevioTableId featureTableId, DramevioFeature featureId, int? featureRecordId, bool doRefresh)
		{
			FeatureTableId = featureTableId;
			FeatureId = featureId;
			FeatureRecordId = featureRecordId;
			DoRefresh = doRefresh;
		}

		public DramevioTableId FeatureTableId { get; }
		public DramevioFeature FeatureId { get; }
		public int? FeatureRecordId { get; }
		public bool DoRefresh { get; }
	}
}
