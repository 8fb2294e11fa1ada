using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the RecordTableAssociation validator
	/// </summary>
	public class RecordTableAssociationValidator:BaseDataValidator<IRecordTableAssociation>
	{

		#region -------------------------------------------------- Constructors --------------------------------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="RecordTableAssociationValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public RecordTableAssociationValidator(IRecordTableAssociationManager manager)
			: base(manager)
		{
			// Both sides of the link need a table, so neither TableId nor AssociatedTableId may be
			// None.
			Add(new RequiredValidator("RecordId"));
			Add(new EqualsValidator("TableId", DramevioTableId.None));
			Add(new EqualsValidator("AssociatedTableId", DramevioTableId.None));
			Add(new RequiredValidator("ExtendedType"));
		}

		#endregion
	}
}
