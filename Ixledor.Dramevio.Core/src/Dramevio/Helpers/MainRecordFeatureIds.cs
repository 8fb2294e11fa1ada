/*
 * Holds five independently settable feature lists, one for a main area and four named by corner
 * position; the class adds no behaviour.
 */
#region

using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;

#endregion

namespace Ixledor.Dramevio.Helpers
{
    public class MainRecordFeatureIds
    {
        public List<DramevioFeature> Main { get; set; }
        public List<DramevioFeature> TopLeft { get; set; }
        public List<DramevioFeature> TopRight { get; set; }
        public List<DramevioFeature> BottomLeft { get; set; }
        public List<DramevioFeature> BottomRight { get; set; }
    }
}
