using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IMainNewApplicantCacheObject : IBaseMainNewRecordCacheObject
    {
        IPersonWorkPreferences WorkPreference { get; set; }
        string DaxtraCvXmlDocumentContent { get; set; }
        string CvDocumentFilePath { get; set; }
        string ExtractedCvText { get; set; }
        void AddPlacementHistory(IPlacement placement);
    }
}
