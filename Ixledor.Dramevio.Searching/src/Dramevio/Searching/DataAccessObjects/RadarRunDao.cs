/*
 * Runs a saved applicant "radar" search through the stored procedure ip_SearchRadarApplicantSelect
 * and returns its result as an IRadarResultDto. The constructor only hands the data proxy to the
 * base class, and RunApplicantRadar relies on the base class's ExecuteFirst to run the procedure
 * and map the result. The filter values come from an IApplicantSearchParameters object. They are
 * turned into named input parameters next to the radar identifier and the id of the user who runs
 * it. The user id is read from StaticUserProxy when the call is made, so a current user must be
 * set before RunApplicantRadar is called.
 */
namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;

    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
    using Ixledor.Dramevio.Searching.DataTransferObjects;
    using Ixledor.Common.BusinessObjects;

    /// <summary>
        /// Class RadarRunDao.
        /// Implements the <see cref="Ixledor.Common.DataProxies.BaseDataAccessObject{Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects.IRadarResultDto, Ixledor.Dramevio.Searching.DataTransferObjects.RadarResultDto}" />
        /// Implements the <see cref="Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects.IRadarRunDao" />
        /// </summary>
        /// <seealso cref="Ixledor.Common.DataProxies.BaseDataAccessObject{Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects.IRadarResultDto, Ixledor.Dramevio.Searching.DataTransferObjects.RadarResultDto}" />
        /// <seealso cref="Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects.IRadarRunDao" />
        public class RadarRunDao : BaseDataAccessObject<IRadarResultDto, RadarResultDto>, IRadarRunDao
    {
        /// <summary>Initializes a new instance of the <see cref="T:Ixledor.Dramevio.Searching.DataAccessObjects.RadarRunDao" /> class.</summary>
        /// <param name="dataProxy">The data proxy.</param>
        public RadarRunDao(IDataProxy dataProxy)
            : base(dataProxy)
        {

        }
        /// <summary>
        /// Runs the applicant radar.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="radarId">The radar identifier.</param>
        /// <returns>IRadarResultDto.</returns>
        public IRadarResultDto RunApplicantRadar(Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects.IApplicantSearchParameters dto, int radarId)
        {
            // Each filter group becomes parameters whose names must match the stored procedure's
            // own parameter names. Id lists are sent as IdStringList with an option value, and
            // most SearchValueType values are cast to int. Text and keyword filters are sent as
            // pairs of SQL fragments, built by calling the same method with dto.TableId and true
            // for the First parameter, then false for the Next one. Every parameter is Input, so
            // nothing is read back apart from the result. The dto and each nested object it reads,
            // such as StatusList, Skills, GeoLocation and Marketing, must be non-null, or building
            // this list throws a NullReferenceException.
            IList<IDataParameter> parameters = new List<IDataParameter>
                                               {
                                                   new DataParameter("RadarId", radarId, ParameterDirection.Input),
                                                   new DataParameter("CreatedUserId", StaticUserProxy.UserProxy.User.Id,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("StatusItemIdList", dto.StatusList.IdStringList,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("StatusItemOption", (int)dto.StatusList.SearchValueType,
                                                       ParameterDirection.Input),
                                                   new DataParameter("CareerLevelIdList", dto.CareerLevelList.IdStringList,
                                                   ParameterDirection.Input),
                                                   new DataParameter("CareerLevelOption", (int)dto.CareerLevelList.SearchValueType,
                                                       ParameterDirection.Input),
                                                    new DataParameter("ProfileSQLFirst", dto.Summary.SummarySearchTextSql(dto.TableId,true),
                                                       ParameterDirection.Input),
                                                   new DataParameter("ProfileSQLNext", dto.Summary.SummarySearchTextSql(dto.TableId,false),
                                                       ParameterDirection.Input),
                                                   new DataParameter("ProfileOption", dto.Summary.SummaryOption,
                                                       ParameterDirection.Input),
                                                   new DataParameter("CreatedByUserIdList",
                                                                     dto.CreatedUserList.IdStringList,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CreatedByUserOption",
                                                                     (int)dto.CreatedUserList.SearchValueType,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("KeywordSearchSQLFirst", dto.Skills.KeywordSql(dto.TableId,true),
                                                       ParameterDirection.Input),
                                                   new DataParameter("KeywordSearchSQLNext", dto.Skills.KeywordSql(dto.TableId,false),
                                                       ParameterDirection.Input),
                                                   new DataParameter("KeywordOption", dto.Skills.SearchKeywordOption,
                                                       ParameterDirection.Input),
                                                   new DataParameter("UDFSQLFirst", dto.Skills.UserFieldSql(dto.TableId,true),
                                                       ParameterDirection.Input),
                                                   new DataParameter("UDFSQLNext", dto.Skills.UserFieldSql(dto.TableId,false),
                                                       ParameterDirection.Input),
                                                   new DataParameter("CVTextSQLFirst", dto.Skills.CvTextSqlFirst,
                                                       ParameterDirection.Input),
                                                   new DataParameter("CVTextSQLNext", dto.Skills.CvTextSqlNext,
                                                       ParameterDirection.Input),
                                                   new DataParameter("SkillAndOr", dto.Skills.SearchAndOrOption,
                                                       ParameterDirection.Input),
                                                   new DataParameter("EmploymentTypeOption", dto.SearchEmploymentOption,
                                                       ParameterDirection.Input),
                                                   new DataParameter("SectorOption", dto.Sector.SectorTypeOption,
                                                       ParameterDirection.Input),
                                                   new DataParameter("IncludePublicSector", dto.Sector.SearchIncludePublicSector,
                                                       ParameterDirection.Input),
                                                   new DataParameter("IncludePrivateSector",
                                                                     dto.Sector.SearchIncludePrivateSector, ParameterDirection.Input),
                                                   new DataParameter("IncludeNotForProfitSector",
                                                                     dto.Sector.SearchIncludeNotForProfitSector,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("IndustryIdList",
                                                                     dto.IndustryTypeList.IdStringList,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("IndustryOption",
                                                                     dto.IndustryTypeList.SearchValueType,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("BusinessTypeIdList",
                                                                     dto.BusinessTypeList.IdStringList,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("BusinessTypeOption",
                                                                     (int)dto.BusinessTypeList.SearchValueType,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CompanyName", dto.CompanyName.SearchString,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CompanyNameOption",
                                                                     dto.CompanyName.SearchValueOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("JobTitle", dto.JobTitle.SearchString,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("HasNoJobTitle", dto.JobTitle.IsNoneAssigned,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("JobFunctionIdList", dto.JobFunctionList.IdStringList,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("JobFunctionOption",
                                                                     (int)dto.JobFunctionList.SearchValueType,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("WorkTypeOption", dto.WorkTypes.SearchWorkTypeOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("IsContractRequired",
                                                                     dto.WorkTypes.SearchIncludeContract,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("IsPermanentRequired",
                                                                     dto.WorkTypes.SearchIncludePermanent,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("IsTemporaryRequired",
                                                                     dto.WorkTypes.SearchIncludeTemporary,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("WorkCapacityOption",
                                                                     dto.WorkTypes.SearchWorkCapacityOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("IsFullTimeRequired",
                                                                     dto.WorkTypes.SearchRequiresFullTime,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("IsPartTimeRequired",
                                                                     dto.WorkTypes.SearchRequiresPartTime,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("PayFrom", dto.Payment.SearchPayFrom,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("PayTo", dto.Payment.SearchPayTo,
                                                       ParameterDirection.Input),
                                                   new DataParameter("PayInterval", dto.Payment.SearchPayInterval,
                                                       ParameterDirection.Input),
                                                   new DataParameter("PayCurrencyId", dto.Payment.SearchPayCurrencyId,
                                                       ParameterDirection.Input),
                                                   new DataParameter("HasNoPayment", dto.Payment.HasNoPayment,
                                                       ParameterDirection.Input),
                                                   new DataParameter("WorkArrangementsOption",
                                                                     dto.WorkTypes.SearchWorkArrangementsOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("WillWorkFromHome",
                                                                     dto.WorkTypes.SearchWillWorkOnFromHome,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("WillWorkHybrid",
                                                                     dto.WorkTypes.SearchWillWorkOnHybrid,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("WillWorkOnSite",
                                                                     dto.WorkTypes.SearchWillWorkOnSite,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("Postcode", dto.GeoLocation.SearchPostCodeString,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("Address", dto.GeoLocation.SearchAddressString,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("GeoLocationId", dto.GeoLocation.SearchGeoLocationId,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("GeoLocationRadius",
                                                                     dto.GeoLocation.SearchGeoLocationRadius,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("GeoLocationOption",
                                                                     dto.GeoLocation.SearchGeoLocationOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("AddressOption", dto.GeoLocation.SearchAddressOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("PostCodeOption", dto.GeoLocation.SearchPostCodeOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("LocationId", dto.GeoLocation.SearchLocationId,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("LocationOption",
                                                                     dto.GeoLocation.SearchLocationOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("LocationCheckOption",
                                                                     dto.GeoLocation.LocationCheckOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CheckEmailMarketing",
                                                                     dto.Marketing.CheckEmailMarketingValue,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CheckCvMarketing", dto.Marketing.CheckCvMarketingValue,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CheckPostMarketing",
                                                                     dto.Marketing.CheckPostMarketingValue,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CheckSmsMarketing",
                                                                     dto.Marketing.CheckSmsMarketingValue,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CheckConsentFromDate", dto.Marketing.CheckConsentFromDate,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("CheckConsentToDate", dto.Marketing.CheckConsentToDate,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("MarketingAndOr",
                                                                     dto.Marketing.AndOrOption,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("AccessGroupIdList",
                                                                     dto.AccessGroupList.IdStringList,
                                                                     ParameterDirection.Input),
                                                   new DataParameter("AccessGroupOption",
                                                                     (int)dto.AccessGroupList.SearchValueType,
                                                                     ParameterDirection.Input)
                                               };

            // Runs the stored procedure with the parameters above and maps only the first result
            // to RadarResultDto, returned through the IRadarResultDto interface. Any rows after
            // the first are not read by this method.
            return
                ExecuteFirst<IRadarResultDto, RadarResultDto>("ip_SearchRadarApplicantSelect", parameters);
        }
    }
}
