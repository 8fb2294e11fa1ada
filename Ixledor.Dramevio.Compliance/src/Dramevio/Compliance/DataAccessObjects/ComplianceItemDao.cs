/*
 * Maps compliance item operations onto named stored procedures. Most methods build a list of
 * DataParameter name/value pairs and hand it, with a procedure name, to a helper inherited from
 * BaseDataAccessObject. They return that helper's result unchanged: ExecuteFirst for one row,
 * Execute for a collection, ExecuteScalar for a single value and ExecuteNonQuery for a success
 * flag. CreateSampleData and SelectAssociatedJobFunctionIds pass only a procedure name. The only
 * state held is the data proxy given to the base constructor, and CreateBaseAutoComplianceItems
 * also reads the current user from the static user proxy. Insert is the one method that writes
 * back into its argument, storing the new id on the dto.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.DataAccessObjects
{
    /// <summary>
    /// Parameter names sent to the procedures come from two places: the Insert, Update and Delete
    /// overrides derive them with nameof from the dto properties, so renaming a dto property also
    /// renames the parameter sent, while the other methods use string literals. SelectFirst and
    /// Select call the same procedure, ip_ComplianceItemSelect, the first with only Id and the
    /// second with the parent ids and filter flags, so which rows come back depends on how that
    /// procedure treats the parameters it receives.
    /// </summary>
    public class ComplianceItemDao : BaseDataAccessObject<IComplianceItemDto, ComplianceItemDto>, IComplianceItemDao
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ComplianceItemDao(IDataProxy dataProxy = null) : base(dataProxy) { }

        /// <summary>
        /// Select First
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IComplianceItemSelectDto SelectFirst(int id)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter("Id",
                                  id)
            };

            //get the record
            return ExecuteFirst<IComplianceItemSelectDto, ComplianceItemSelectDto>("ip_ComplianceItemSelect",
                                                                                  parameterList);

        }

        /// <summary>
        /// Select Count of Items assigned to User Field
        /// </summary>
        /// <param name="userFieldId"></param>
        /// <returns></returns>
        public int SelectCountOfItemsAssignedToUserFieldId(int userFieldId)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter("UserFieldId",
                                  userFieldId)
            };

            //get the count
            return base.ExecuteScalar<int>("ip_ComplianceItemGetCountForUserFieldId",
                                           parameterList);
        }

        /// <summary>
        /// Select CompliancieItem
        /// </summary>
        /// <returns></returns>
        public ICollection<IComplianceItemSelectDto> Select(int parentTableId, int parentRecordId, bool includeParentGroup, bool includeChildItems, bool onlyTemplates = false, bool onlyGlobal = false, bool onlyJobFunction = false, bool onlyIndustry = false)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter("ParentTableId",
                                  parentTableId),
                new DataParameter("ParentRecordId",
                                  parentRecordId),
                new DataParameter("IncludeParentGroup",
                                  includeParentGroup),
                new DataParameter("IncludeChildItems",
                                  includeChildItems),
                new DataParameter("OnlyTemplates",
                                  onlyTemplates),
                new DataParameter("OnlyGlobal",
                                  onlyGlobal),
                new DataParameter("OnlyJobFunction",
                                  onlyJobFunction),
                new DataParameter("OnlyIndustry",
                                  onlyIndustry)
            };

            //get the record list
            return Execute<IComplianceItemSelectDto, ComplianceItemSelectDto>("ip_ComplianceItemSelect",
                                                                                  parameterList);
        }

        /// <summary>
        /// Calls ip_ComplianceItemJobFunctionIdsSelect without any parameter list, so no caller
        /// value narrows the result and the collection holds whatever the procedure returns; each
        /// row is built as a BasicDataTransferObject and exposed through its interface.
        /// </summary>
        public ICollection<IBasicDataTransferObject> SelectAssociatedJobFunctionIds()
        {
            // The two type arguments follow the pattern used throughout the class: the first is
            // the element type of the returned collection, the second the concrete class the base
            // helper creates for each row; calling through this rather than base makes no
            // difference here because this class does not override Execute.
            return this.Execute<IBasicDataTransferObject, BasicDataTransferObject>(
                "ip_ComplianceItemJobFunctionIdsSelect");
        }

        /// <summary>
        /// Insert From Parent
        /// </summary>
        /// <param name="parentRecordId"></param>
        /// <param name="parentTableId"></param>
        /// <param name="targetComplianceItemId"></param>
        /// <returns></returns>
        public bool InsertFromGroup(int parentRecordId, int parentTableId, int targetComplianceItemId, int createdUserId, DateTime referenceDate)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter("TargetComplianceItemId",
                                  targetComplianceItemId),
                new DataParameter("CreatedUserId",
                                  createdUserId),
                new DataParameter("ParentTableId",
                                  parentTableId),
                new DataParameter("ParentRecordId",
                                  parentRecordId),
                new DataParameter("ReferenceDate",
                                  referenceDate)
            };

            //exec
            return base.ExecuteNonQuery("ip_ComplianceItemFromTemplateInsert",
                                        parameterList);
        }

        /// <summary>
        /// Runs ip_AutoComplianceJobItemsInsert for the given name and the optional charge type,
        /// job function, industry and business type, and returns the integer the procedure yields
        /// as a scalar. Unlike InsertFromGroup, the caller supplies neither creator nor date.
        /// CreatedUserId is read from StaticUserProxy.UserProxy.User.Id, so a current user must be
        /// set when this runs or the member access throws. ReferenceDate is DateTime.Today, the
        /// local date with a midnight time. Null arguments go into the parameters as null, so how
        /// an omitted filter is treated is left to the procedure.
        /// </summary>
        public int CreateBaseAutoComplianceItems(string name, byte? chargeType, int? jobFunctionListItemId,
            int? industryListItemId, int? businessTypeListItemId)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter("Name",
                                  name),
                new DataParameter("CreatedUserId",
                                  StaticUserProxy.UserProxy.User.Id),
                new DataParameter("ReferenceDate",
                    DateTime.Today),
                new DataParameter("ChargeType",
                    chargeType),
                new DataParameter("JobFunctionListItemId",
                    jobFunctionListItemId),
                new DataParameter("IndustryListItemId",
                    industryListItemId),
                new DataParameter("BusinessTypeListItemId",
                    businessTypeListItemId)
            };

            //exec
            return ExecuteScalar<int>("ip_AutoComplianceJobItemsInsert",
                                            parameterList);
        }


        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(IComplianceItemDto dto)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter(nameof(dto.CreatedUserId),
                                  dto.CreatedUserId),
                new DataParameter(nameof(dto.ParentTableId),
                                  dto.ParentTableId),
                new DataParameter(nameof(dto.ParentRecordId),
                                  dto.ParentRecordId),
                new DataParameter(nameof(dto.UserFieldId),
                                  dto.UserFieldId),
                new DataParameter(nameof(dto.CompliantLevel),
                                  dto.CompliantLevel),
                new DataParameter(nameof(dto.ComplianceItemType),
                                  dto.ComplianceItemType),
                new DataParameter(nameof(dto.AllowPartialCompliance),
                                  dto.AllowPartialCompliance),
                new DataParameter(nameof(dto.AllowUnverified),
                                  dto.AllowUnverified),
                new DataParameter(nameof(dto.LowerRequiredValue),
                                  dto.LowerRequiredValue),
                new DataParameter(nameof(dto.UpperRequiredValue),
                                  dto.UpperRequiredValue),
                new DataParameter(nameof(dto.GroupName),
                                  dto.GroupName),
                new DataParameter(nameof(dto.GroupCondition),
                                  dto.GroupCondition),
                new DataParameter(nameof(dto.MinimumNumberOfItems),
                                  dto.MinimumNumberOfItems),
                new DataParameter(nameof(dto.CoverOption),
                                  dto.CoverOption),
                new DataParameter(nameof(dto.RequiredDaysRemaining),
                                  dto.RequiredDaysRemaining),
                new DataParameter(nameof(dto.RequiresAttachment),
                                  dto.RequiresAttachment),
                new DataParameter(nameof(dto.HasBoolCompliantValidValue),
                                  dto.HasBoolCompliantValidValue),
                new DataParameter(nameof(dto.ValidBoolCompliantValue),
                                  dto.ValidBoolCompliantValue),
                new DataParameter(nameof(dto.ReferenceOption),
                                  dto.ReferenceOption),
                new DataParameter(nameof(dto.ContinuousReferenceMonths),
                                  dto.ContinuousReferenceMonths),
                new DataParameter(nameof(dto.MinimumReferenceGapDays),
                                  dto.MinimumReferenceGapDays),
                new DataParameter(nameof(dto.CanApplicantUpdate),
                                  dto.CanApplicantUpdate),
                new DataParameter(nameof(dto.ReferenceTargetDate),
                                  dto.ReferenceTargetDate),
                new DataParameter(nameof(dto.ChargeType),
                                  dto.ChargeType)
            };

            //insert and get the new id
            dto.Id = ExecuteScalar<int>("ip_ComplianceItemInsert",
                                        parameterList);

            // The procedure's scalar result becomes the dto's Id before this check, so a result of
            // 0 is still stored on the dto while the method returns false, and any positive id,
            // such as 42, returns true. The parameter set mirrors Update except that Insert sends
            // CreatedUserId instead of Id, RecordStatus and ModifiedUserId, and sends no
            // IsIgnored.
            return dto.Id > 0;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(IComplianceItemDto dto)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
			{
				new DataParameter(nameof(dto.Id),
								  dto.Id),
				new DataParameter(nameof(dto.RecordStatus),
								  dto.RecordStatus),
				new DataParameter(nameof(dto.ModifiedUserId),
								  dto.ModifiedUserId),
				new DataParameter(nameof(dto.ParentTableId),
								  dto.ParentTableId),
				new DataParameter(nameof(dto.ParentRecordId),
								  dto.ParentRecordId),
				new DataParameter(nameof(dto.UserFieldId),
								  dto.UserFieldId),
				new DataParameter(nameof(dto.CompliantLevel),
								  dto.CompliantLevel),
				new DataParameter(nameof(dto.ComplianceItemType),
								  dto.ComplianceItemType),
				new DataParameter(nameof(dto.AllowPartialCompliance),
								  dto.AllowPartialCompliance),
				new DataParameter(nameof(dto.AllowUnverified),
								  dto.AllowUnverified),
				new DataParameter(nameof(dto.LowerRequiredValue),
								  dto.LowerRequiredValue),
				new DataParameter(nameof(dto.UpperRequiredValue),
								  dto.UpperRequiredValue),
				new DataParameter(nameof(dto.GroupName),
								  dto.GroupName),
				new DataParameter(nameof(dto.GroupCondition),
								  dto.GroupCondition),
				new DataParameter(nameof(dto.MinimumNumberOfItems),
                                  dto.MinimumNumberOfItems),
                new DataParameter(nameof(dto.CoverOption),
                                  dto.CoverOption),
                new DataParameter(nameof(dto.RequiredDaysRemaining),
                                  dto.RequiredDaysRemaining),
                new DataParameter(nameof(dto.RequiresAttachment),
                                  dto.RequiresAttachment),
                new DataParameter(nameof(dto.HasBoolCompliantValidValue),
                                  dto.HasBoolCompliantValidValue),
                new DataParameter(nameof(dto.ValidBoolCompliantValue),
                                  dto.ValidBoolCompliantValue),
                new DataParameter(nameof(dto.ReferenceOption),
                                  dto.ReferenceOption),
                new DataParameter(nameof(dto.ContinuousReferenceMonths),
                                  dto.ContinuousReferenceMonths),
                new DataParameter(nameof(dto.MinimumReferenceGapDays),
                                  dto.MinimumReferenceGapDays),
                new DataParameter(nameof(dto.IsIgnored),
                                  dto.IsIgnored),
                new DataParameter(nameof(dto.CanApplicantUpdate),
                                  dto.CanApplicantUpdate),
                new DataParameter(nameof(dto.ReferenceTargetDate),
                                  dto.ReferenceTargetDate),
                new DataParameter(nameof(dto.ChargeType),
                                  dto.ChargeType)
            };

            //exec
            return ExecuteNonQuery("ip_ComplianceItemUpdate",
                                   parameterList);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(IComplianceItemDto dto)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter(nameof(dto.Id),
                                  dto.Id)
            };

            //exec
            return ExecuteNonQuery("ip_ComplianceItemDelete",
                                    parameterList);
        }
        /// <summary>
        /// Runs df_ComplianceSampleDataInsert with no parameters; unlike the ip_ procedures used
        /// elsewhere in this class it is tied to no record or user passed in, so what it inserts
        /// and whether it can be run more than once are decided by the procedure alone.
        /// </summary>
        public bool CreateSampleData()
        {
            // The returned flag is whatever the base ExecuteNonQuery reports for that call;
            // nothing here checks row counts or existing data first.
            return base.ExecuteNonQuery("df_ComplianceSampleDataInsert");
        }

        /// <summary>
        /// Deletes by job id alone, passing a single JobId parameter to
        /// ip_ComplianceItemJobIdDelete. Unlike Delete, which targets one item through the dto's
        /// Id, the rows affected here are chosen by the procedure from that one value, and the bool
        /// comes straight from ExecuteNonQuery.
        /// </summary>
        public bool DeleteItemByJobId(int jobId)
        {
            //create the parameter list if any
            IList<IDataParameter> parameterList = new List<IDataParameter>
            {
                new DataParameter("JobId",
                    jobId)
            };

            //exec
            return ExecuteNonQuery("ip_ComplianceItemJobIdDelete",
                parameterList);
        }
    }
}
