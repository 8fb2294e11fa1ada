using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the Text trigger validator
	/// </summary>
	public class TextTriggerValidator : BaseDataValidator<ITextTrigger>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="TextTriggerValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public TextTriggerValidator(ITextTriggerManager manager) : base(manager)
		{
			Add(new EqualsValidator("TextWatchOption", TextTriggerTextWatchOption.None));
			// Text must be between 1 and 1024 characters long.
			Add(new StringLengthValidator("Text", ValidationAction.InsertAndUpdate, 1, 1024, false));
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
		protected override bool ValidateGroup(ITextTrigger item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;
			// validate whether there exists any text trigger with duplicate text
			foreach (ITextTrigger itextTrigger in Manager.Items)
			{
				// Skip the item itself, so that saving an existing trigger does not match its own
				// text.
				if (itextTrigger.Id == item.Id)
				{
					continue;
				}

				if (string.Equals(itextTrigger.Text, item.Text, System.StringComparison.CurrentCultureIgnoreCase))
				{
					AddCustomExceptionMessage("Text", ValidationType.Exception);
					isValid = false;
					// One duplicate is enough, so the loop stops after reporting the first match.
					break;
				}
			}

			return isValid;
		}
		#endregion
	}
}
