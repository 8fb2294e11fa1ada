using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IEducationInstituteDao : IBaseDataAccessObject<IEducationInstituteDto>
    {
            /// <summary>
        /// Same procedure as the filtered Select, but only Id is sent here.
        /// </summary>
        IEducationInstituteSelectDto SelectFirst(int id);
        /// <summary>
        /// Always sends Id as null so the procedure filters by name and type only; the type
        /// argument goes out under the name InstitutionTypeListItemId.
        /// </summary>
        ICollection<IEducationInstituteSelectDto> Select(string name, int? instituteTypeListItemId);
}
}
