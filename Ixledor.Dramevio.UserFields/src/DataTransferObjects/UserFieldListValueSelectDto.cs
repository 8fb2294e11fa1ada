/*
 * Extends a list value with its owning field's name and stored data type.
 */
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class UserFieldListValueSelectDto : UserFieldListValueDto, IUserFieldListValueSelectDto
    {
        public string Name { get; set; }
        public byte DataType { get; set; }
    }
}
