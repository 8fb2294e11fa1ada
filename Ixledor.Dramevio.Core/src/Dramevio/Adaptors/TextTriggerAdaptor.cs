/*
 * Maps text trigger settings between the select DTO, the DTO and the business object. The settings
 * are the watched text, how it is watched, and three behaviour flags. The watch option is the only
 * converted field, cast to TextTriggerTextWatchOption on the way in and to byte on the way out.
 * The text and the SendNotification, CanEnterText and WarnUser flags are copied as they are.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class TextTriggerAdaptor : CommonWorkspaceAdaptor<ITextTrigger, ITextTriggerSelectDto, ITextTriggerDto>
    {
        /// <summary>
        /// Same mapping as CreateBusinessObjectFromDto. A watch option code without a named enum
        /// member is kept rather than rejected.
        /// </summary>
        public override ITextTrigger CreateBusinessObject(ITextTriggerSelectDto item)
        {
            return new TextTrigger
                   {
                       TextWatchOption = (TextTriggerTextWatchOption)item.TextWatchOption,
                       Text = item.Text,
                       SendNotification = item.SendNotification,
                       CanEnterText = item.CanEnterText,
                       WarnUser = item.WarnUser
                   };
        }

        public override ITextTrigger CreateBusinessObjectFromDto(ITextTriggerDto item)
        {
            return new TextTrigger
                   {
                       TextWatchOption = (TextTriggerTextWatchOption)item.TextWatchOption,
                       Text = item.Text,
                       SendNotification = item.SendNotification,
                       CanEnterText = item.CanEnterText,
                       WarnUser = item.WarnUser
                   };
        }

        /// <summary>
        /// The watch option is stored as a byte, so its values must lie in 0–255 to come back
        /// unchanged.
        /// </summary>
        public override ITextTriggerDto CreateDataTransferObject(ITextTrigger item)
        {
            return new TextTriggerDto
                   {
                       TextWatchOption = (byte)item.TextWatchOption,
                       Text = item.Text,
                       SendNotification = item.SendNotification,
                       CanEnterText = item.CanEnterText,
                       WarnUser = item.WarnUser
                   };
        }
    }
}
