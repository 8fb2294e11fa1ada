/*
 * Registers the field rules a text trigger action log must meet with the base validator and adds
 * no cross-field checks of its own.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the TextTriggerActionLog validator
	/// </summary>
	public class TextTriggerActionLogValidator : BaseDataValidator<ITextTriggerActionLog>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="TextTriggerActionLogValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public TextTriggerActionLogValidator(ITextTriggerActionLogManager manager) : base(manager)
		{
			Add(new RequiredValidator("TextTriggerId"));
			// TableId goes through RequiredValidator here, where sibling validators use an
			// EqualsValidator against DramevioTableId.None.
			Add(new RequiredValidator("TableId"));
			Add(new RequiredValidator("RecordId"));
			Add(new RequiredValidator("UserId"));
			// ActionArea and ActionType are set against their None members, the same form the
			// other validators use for enum fields.
			Add(new EqualsValidator("ActionArea", TextTriggerActionArea.None));
			Add(new EqualsValidator("ActionType", TextTriggerActionType.None));
		}
		#endregion
	}
}
