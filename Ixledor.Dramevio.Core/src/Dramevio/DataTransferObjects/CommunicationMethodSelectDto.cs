/*
 * Adds no members; exposes the method record through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunicationMethodSelectDto : CommunicationMethodDto, ICommunicationMethodSelectDto
    {
    }
}
