using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingDefaults : IBasePropertyChangedObject
    {
            int? ApplicantEmailMethodId { get; set; }
        int? ApplicantPhoneMethodId { get; set; }
        int? ApplicantUrlMethodId { get; set; }
        string StartingBaseRateName { get; set; }
        string MainWorkShiftName { get; set; }
        string ProfileImageDefaultDocumentName { get; set; }
        /// <summary>
        /// Nullable: null means no default comment type is set.
        /// </summary>
        int? DefaultCommentType { get; set; }
        string OriginalCvDefaultDocumentName { get; set; }
}
}
