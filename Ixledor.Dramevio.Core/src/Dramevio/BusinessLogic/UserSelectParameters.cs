/*
 * Serialisable filter parameters for selecting users: an archived-records switch plus lists of
 * user group ids and team ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    [DataContract]
    public class UserSelectParameters : BaseSelectParameters, IUserSelectParameters
    {
        public UserSelectParameters()
            : base( true, false )
        {
            // Gives every instance the same fixed identifier.
            SetGuid( new Guid( "E4A953D8-D0F7-43B2-A61E-8A1112CA052F" ) );

            // Both lists start empty rather than null, so callers can add ids straight away.
            UserGroupIds = new List<int>();
            TeamIds = new List<int>();
        }

        #region Public Properties
        [DataMember]
        public bool IsIncludingArchived { get; set; }

        [DataMember]
        public IList<int> UserGroupIds { get; set; }
        [DataMember]
        public IList<int> TeamIds { get; set; }
        #endregion // Public Properties
    }
}
