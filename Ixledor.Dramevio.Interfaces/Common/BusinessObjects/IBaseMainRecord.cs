using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IBaseMainRecord : ICommonBusinessObject
    {
            string JobTitle { get; set; }
        int? AccessUserGroupId { get; set; }
        string AccessUserGroupName { get; set; }
        int? TypeListItemId { get; set; }
        string TypeName { get; set; }
        int? StatusListItemId { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        int? CategoryListItemId { get; set; }
        string CategoryName { get; set; }
        int? CategoryColour { get; set; }
        string Profile { get; set; }
        int? PrimaryAddressId { get; set; }
        string DefaultEmail { get; set; }
        /// <summary>
        /// Setting the list, even to null, marks communications as loaded, so a null list after a
        /// load means "none" rather than "not fetched".
        /// </summary>
        List<ICommunication> Communications { get; set; }
}
}
