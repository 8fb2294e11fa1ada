/*
 * Checks full-text buzz words: a BuzzWord value is required, and ValidateGroup rejects a search
 * text that another stored buzz word already uses.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.BusinessObjects;

	public class FullTextBuzzWordValidator : BaseDataValidator<IFullTextBuzzWord>
	{
		public FullTextBuzzWordValidator(IFullTextBuzzWordManager manager)
			: base(manager)
		{
			this.Add(new RequiredValidator("BuzzWord", null, ValidationAction.Save | ValidationAction.Goto));
		}

		protected override bool ValidateGroup(IFullTextBuzzWord item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool result = true;
			// Null or whitespace-only search text skips the duplicate scan.
			if (string.IsNullOrWhiteSpace(item.SearchText) == false)
			{
				string searchTextValue = item.SearchText.Trim();
				foreach (IFullTextBuzzWord x in this.Manager.Items)
				{
					// Only this item's text is trimmed, and string.Equals compares ordinally, so "
					// Sales " matches a stored "Sales" but not "sales"; each clash adds its own
					// message.
					if (x.Id != item.Id && string.Equals(x.SearchText, searchTextValue))
					{
						this.AddCustomExceptionMessage("BuzzWord", ValidationType.Duplicated);
						result = false;
					}
				}
			}

			return result;
		}
	}
}
