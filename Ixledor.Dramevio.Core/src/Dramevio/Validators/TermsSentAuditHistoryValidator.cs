using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the TermsSentAuditHistory validator
	/// </summary>
	public class TermsSentAuditHistoryValidator : BaseDataValidator<ITermsSentAuditHistory>
	{

		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="TermsSentAuditHistoryValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public TermsSentAuditHistoryValidator(ITermsSentAuditHistoryManager manager)
			: base(manager)
		{
			// An audit entry must point to a source record in a table other than None.
			Add(new RequiredValidator("SourceRecordId"));
			Add(new EqualsValidator("SourceTableId", DramevioTableId.None));
		}
		#endregion
	}
}
