/*
 * Maps user commission rate rows, made up of a user id, start date, rate and start value, between
 * the select row, the UserCommissionRate business object and its DTO.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
  public class UserCommissionRateAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IUserCommissionRate, IUserCommissionRateSelectDto, IUserCommissionRateDto>
  {
    #region Methods
    public override IUserCommissionRate CreateBusinessObject(IUserCommissionRateSelectDto item)
    {
      // The select row also carries the user's first and last names for display. Both DTO methods
      // copy only UserId, StartDate, CommissionRate and CommissionStartValue, so the names are
      // lost when a rate passes through a DTO.
      return new Ixledor.Dramevio.BusinessObjects.UserCommissionRate
      {
        UserId = item.UserId,
        StartDate = item.StartDate,
        CommissionRate = item.CommissionRate,
        CommissionStartValue = item.CommissionStartValue,
        UserFirstName = item.UserFirstName,
        UserLastName = item.UserLastName
      };
    }

    public override IUserCommissionRate CreateBusinessObjectFromDto(IUserCommissionRateDto item)
    {
      return new Ixledor.Dramevio.BusinessObjects.UserCommissionRate
      {
        UserId = item.UserId,
        StartDate = item.StartDate,
        CommissionRate = item.CommissionRate,
        CommissionStartValue = item.CommissionStartValue
      };
    }

    public override IUserCommissionRateDto CreateDataTransferObject(IUserCommissionRate item)
    {
      return new Ixledor.Dramevio.DataTransferObjects.UserCommissionRateDto
      {
        UserId = item.UserId,
        StartDate = item.StartDate,
        CommissionRate = item.CommissionRate,
        CommissionStartValue = item.CommissionStartValue
      };
    }
    #endregion
  }
}
