/*
 * Converts email server credentials between the select row and transfer DTO forms and the
 * EmailServerCredential business object, copying each field one to one. The password is the only
 * field that changes shape. The DTO forms hold it packed as a Base64 string, and the business
 * object holds it unpacked; the injected IBinaryDataHelper does both directions.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class EmailServerCredentialAdaptor : CommonWorkspaceAdaptor<IEmailServerCredential, IEmailServerCredentialSelectDto, IEmailServerCredentialDto>
    {
        /// <summary>
        /// Used by all three mapping methods to pack and unpack the password; it is supplied once
        /// through the constructor and never replaced.
        /// </summary>
        private readonly IBinaryDataHelper _binaryDataHelper;

        public EmailServerCredentialAdaptor(IBinaryDataHelper binaryDataHelper)
        {
            _binaryDataHelper = binaryDataHelper;
        }

        public override IEmailServerCredential CreateBusinessObject(IEmailServerCredentialSelectDto item)
        {
            // Same field mapping as CreateBusinessObjectFromDto; both unpack the Base64 password
            // through the helper, so the business object never holds the packed form.
            return new EmailServerCredential
            {
                EmailServerId = item.EmailServerId,
                UserId = item.UserId,
                IsDefault = item.IsDefault,
                DisplayName = item.DisplayName,
                EmailAddress = item.EmailAddress,
                UserName = item.UserName,
                Password = _binaryDataHelper.UnPackBase64String(item.Password),
                Domain = item.Domain
            };
        }

        public override IEmailServerCredential CreateBusinessObjectFromDto(IEmailServerCredentialDto item)
        {
            return new EmailServerCredential
            {
                EmailServerId = item.EmailServerId,
                UserId = item.UserId,
                IsDefault = item.IsDefault,
                DisplayName = item.DisplayName,
                EmailAddress = item.EmailAddress,
                UserName = item.UserName,
                Password = _binaryDataHelper.UnPackBase64String(item.Password),
                Domain = item.Domain
            };
        }

        public override IEmailServerCredentialDto CreateDataTransferObject(IEmailServerCredential item)
        {
            // Reverse of the two read paths: the helper packs the password back to Base64, with
            // false as its second argument, so the DTO leaves in the form the read paths unpack.
            return new EmailServerCredentialDto
            {
                EmailServerId = item.EmailServerId,
                UserId = item.UserId,
                IsDefault = item.IsDefault,
                DisplayName = item.DisplayName,
                EmailAddress = item.EmailAddress,
                UserName = item.UserName,
                Password = _binaryDataHelper.PackBase64String(item.Password, false),
                Domain = item.Domain
            };
        }
    }
}
