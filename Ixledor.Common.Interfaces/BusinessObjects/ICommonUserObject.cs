using System.Collections.Generic;

namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface ICommonUserObject
    {
        int Id { get; set; }

        List<int> UserAccessGroupIds { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string UserName { get; set; }
    }
}
