using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
  /// <summary>
  /// Maps per-user, per-feature usage counts. FeatureId is stored as an int and exposed as
  /// DramevioFeature.
  /// </summary>
  public class UserFeatureAccessLogAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IUserFeatureAccessLog, IUserFeatureAccessLogSelectDto, IUserFeatureAccessLogDto>
  {
    #region Methods
    /// <summary>
    /// The cast to DramevioFeature is unchecked, so an unknown stored id becomes an unnamed enum value
    /// rather than an error.
    /// </summary>
    public override IUserFeatureAccessLog CreateBusinessObject(IUserFeatureAccessLogSelectDto item)
    {
      // CreateBusinessObject: convert from SelectDto to BO
      return new UserFeatureAccessLog
      {
        UserId = item.UserId,
        FeatureId = (DramevioFeature)item.FeatureId,
        RecordId = item.RecordId,
        AccessCount = item.AccessCount
      };
    }

    /// <summary>
    /// A null DTO gives a null business object instead of throwing.
    /// </summary>
    public override IUserFeatureAccessLog CreateBusinessObjectFromDto(IUserFeatureAccessLogDto item)
    {
      if (item == null)
        return null;
      return new UserFeatureAccessLog
      {
        UserId = item.UserId,
        FeatureId = (DramevioFeature)item.FeatureId,
        RecordId = item.RecordId,
        AccessCount = item.AccessCount
      };
    }

    /// <summary>
    /// A null business object gives a null DTO. FeatureId is written back as its underlying int
    /// value.
    /// </summary>
    public override IUserFeatureAccessLogDto CreateDataTransferObject(IUserFeatureAccessLog item)
    {
      if (item == null)
        return null;
      return new Ixledor.Dramevio.DataTransferObjects.UserFeatureAccessLogDto
      {
        UserId = item.UserId,
        FeatureId = (int)item.FeatureId,
        RecordId = item.RecordId,
        AccessCount = item.AccessCount
      };
    }
    #endregion
  }
}
