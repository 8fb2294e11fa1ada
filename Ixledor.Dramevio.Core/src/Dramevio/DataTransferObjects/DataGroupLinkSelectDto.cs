/*
 * Adds no members; exposes the data group link through the select-side interface.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class DataGroupLinkSelectDto : DataGroupLinkDto, IDataGroupLinkSelectDto {}
    
}
