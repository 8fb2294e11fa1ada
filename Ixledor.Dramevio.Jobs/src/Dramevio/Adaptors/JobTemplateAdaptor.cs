/*
 * Converts job templates between the IJobTemplate business object and two transfer shapes,
 * IJobTemplateSelectDto and IJobTemplateDto. Both read directions copy the same set of fields and
 * turn the numeric job type, work type, check-in option and work capacity into their enums. The
 * write direction casts those enums back to byte. Template data is a string on the DTO side and an
 * IJobTemplateData on the business object, and it passes through the two private helpers at the
 * bottom.
 */
using System;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
	public class JobTemplateAdaptor : CommonWorkspaceAdaptor<IJobTemplate, IJobTemplateSelectDto, IJobTemplateDto>
	{
		/// <summary>
		/// The enum casts do not check their input, so a number with no matching member is kept as
		/// that raw number in the enum field.
		/// </summary>
		public override IJobTemplate CreateBusinessObject(IJobTemplateSelectDto item)
		{
			return new JobTemplate

			{
				CompanyId = item.CompanyId,
				CategoryListItemId = item.CategoryListItemId,
				IndustryListItemId = item.IndustryListItemId,
				BusinessTypeListItemId = item.BusinessTypeListItemId,
				JobReasonListItemId = item.JobReasonListItemId,
				JobTitle = item.JobTitle,
				JobType = (JobType)item.JobType,
				WorkType = (WorkType)item.WorkType,
				CheckInOption = (PlacementCheckInOption)item.CheckInOption,
				YearsExperience = item.YearsExperience,
				WorkCapacity = (WorkCapacity)item.WorkCapacity,
				CareerLevelListItemId = item.CareerLevelListItemId,
				JobFunctionListItemId = item.JobFunctionListItemId,
				IsFixedTermContract = item.IsFixedTermContract,
				TemplateData = this.GetTemplateData(item.TemplateData)

			};
		}

		/// <summary>
		/// Mirrors CreateBusinessObject field for field, so a field added to the template must be
		/// added to both read methods and to CreateDataTransferObject.
		/// </summary>
		public override IJobTemplate CreateBusinessObjectFromDto(IJobTemplateDto item)
		{
			return new JobTemplate
			{
				CompanyId = item.CompanyId,
				CategoryListItemId = item.CategoryListItemId,
				IndustryListItemId = item.IndustryListItemId,
				BusinessTypeListItemId = item.BusinessTypeListItemId,
				JobReasonListItemId = item.JobReasonListItemId,
				JobTitle = item.JobTitle,
				JobType = (JobType)item.JobType,
				WorkType = (WorkType)item.WorkType,
				CheckInOption = (PlacementCheckInOption)item.CheckInOption,
				YearsExperience = item.YearsExperience,
				WorkCapacity = (WorkCapacity)item.WorkCapacity,
				CareerLevelListItemId = item.CareerLevelListItemId,
				JobFunctionListItemId = item.JobFunctionListItemId,
				IsFixedTermContract = item.IsFixedTermContract,
				TemplateData = this.GetTemplateData(item.TemplateData)

			};
		}

		/// <summary>
		/// Reverses the read methods: each enum is cast back to byte, so a job type read from 3
		/// comes back out as 3 and the enum fields keep their numbers across a read and a write.
		/// </summary>
		public override IJobTemplateDto CreateDataTransferObject(IJobTemplate item)
		{
			return new JobTemplateDto
				{
					CompanyId = item.CompanyId,
					CategoryListItemId = item.CategoryListItemId,
					IndustryListItemId = item.IndustryListItemId,
					BusinessTypeListItemId = item.BusinessTypeListItemId,
					JobReasonListItemId = item.JobReasonListItemId,
					JobTitle = item.JobTitle,
					JobType = (byte)item.JobType,
					WorkType = (byte)item.WorkType,
					CheckInOption = (byte)item.CheckInOption,
					YearsExperience = item.YearsExperience,
					WorkCapacity = (byte)item.WorkCapacity,
					CareerLevelListItemId = item.CareerLevelListItemId,
					JobFunctionListItemId = item.JobFunctionListItemId,
					IsFixedTermContract = item.IsFixedTermContract,
					TemplateData = this.GetTemplateDataString(item.TemplateData)

				};
		}


		private string GetTemplateDataString(IJobTemplateData itemTemplateData)
		{
			throw new Exception("GetTemplateDataString(IJobTemplateData itemTemplateData) Not implemented");
		}
		
		private IJobTemplateData GetTemplateData(string templateDataStr)
		{
			throw new Exception("GetTemplateData(string templateDataStr) Not implemented");
		}
	}
}
