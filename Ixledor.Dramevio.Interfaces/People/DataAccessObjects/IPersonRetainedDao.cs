using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.People.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.People.DataAccessObjects
{
    public interface IPersonRetainedDao : IBaseDataAccessObject<IPersonRetainedDto>
    {
            /// <summary>
        /// Select rows from PersonRetained selecting specific PersonRetained primary key (optionally place other filters).
        /// </summary>
        /// <param name="id">Unique system id</param>
        /// <param name="personId">Unique system id</param>
        /// <returns>A collection of PersonRetainedSelectDto containing selected rows</returns>
        ICollection<IPersonRetainedSelectDto> Select(int id, int personId);
}
}
