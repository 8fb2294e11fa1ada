/*
 * Adds no members; exposes the server credential through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EmailServerCredentialSelectDto : EmailServerCredentialDto, IEmailServerCredentialSelectDto {}
  
}
