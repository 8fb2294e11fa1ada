using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IEducationQualificationDao : IBaseDataAccessObject<IEducationQualificationDto>
    {
            /// <summary>
        /// This method will execute the 'EducationQualificationSelect' stored procedure with input parameters consisting only of I'd---
        /// the primary key--- and populate a new data transfer object.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IEducationQualificationSelectDto SelectFirst(int id);
        /// <summary>
        /// This method will execute the 'EducationQualificationSelect' stored procedure with no input parameters, rendering an entire
        /// result set and returning a collection of populated data transfer objects.
        /// </summary>
        /// <returns></returns>
        ICollection<IEducationQualificationSelectDto> Select();
}
}
