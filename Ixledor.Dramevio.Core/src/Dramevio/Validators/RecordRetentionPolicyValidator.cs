using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the Record Retention Policy validator.
	/// </summary>
	public class RecordRetentionPolicyValidator : BaseDataValidator<IRecordRetentionPolicy>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="RecordRetentionPolicyValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public RecordRetentionPolicyValidator(IBaseBusinessObjectManager<IRecordRetentionPolicy> manager)
			: base(manager)
		{
			Add(new EqualsValidator("RetentionPolicy", PersonConsentOption.None));
			Add(new EqualsValidator("PolicySource", PersonConsentRecordSource.None));
			Add(new EqualsValidator("TableId", DramevioTableId.None));
			// RecordId is a required field here; DocumentId is checked in ValidateGroup, as it
			// depends on the source of the policy.
			Add(new RequiredValidator("RecordId"));
		}
		#endregion

		#region -------------------------------------------------- Protected methods --------------------------------------------------
		/// <summary>
		/// Validates the group.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
		/// <param name="isCommit">if set to <c>true</c> [commit].</param>
		/// <returns></returns>
		protected override bool ValidateGroup(IRecordRetentionPolicy item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;
			// A policy that comes from a web form may have no document; for every other source, a
			// DocumentId that is null or not above zero is an error.
			if (item.PolicySource != PersonConsentRecordSource.WebForm)
			{
				if (item.DocumentId.GetValueOrDefault() <= 0)
				{
					AddCustomExceptionMessage("DocumentId");
					isValid = false;
				}
			}

			return isValid;
		}
		#endregion
	}
}
