using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Itris.Interfaces.Common.BusinessLogic;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;
using Ixledor.Itris.Properties;

namespace Ixledor.Itris.Validators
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
			Add(new EqualsValidator("TableId", ItrisTableId.None));
			Add(new EqualsValidator("AssociatedTableId", ItrisTableId.None));
			Add(new RequiredValidator("ExtendedType"));
		}

		#endregion
	}
}
