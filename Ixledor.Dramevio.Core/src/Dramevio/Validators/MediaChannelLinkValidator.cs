/*
 * Requires a media channel link to reference both a media record and a media channel list item
 * before Save or Goto validation passes; nothing else is checked.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.BusinessObjects;

	public class MediaChannelLinkValidator : BaseDataValidator<IMediaChannelLink>
	{
		public MediaChannelLinkValidator(IMediaChannelLinkManager manager)
			: base(manager)
		{
			this.Add(new RequiredValidator("MediaId", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("MediaChannelListItemId", null, ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
