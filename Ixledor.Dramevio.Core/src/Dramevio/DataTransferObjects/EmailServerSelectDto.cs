/*
 * Adds no members; exposes the email server through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EmailServerSelectDto : EmailServerDto, IEmailServerSelectDto {}

}
