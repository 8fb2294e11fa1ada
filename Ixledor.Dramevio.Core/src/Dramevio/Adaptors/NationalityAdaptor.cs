/*
 * Converts nationalities between select rows, transfer objects and Nationality business objects.
 * Each direction copies only Name.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class NationalityAdaptor : CommonWorkspaceAdaptor<INationality, INationalitySelectDto, INationalityDto>
    {
        /// <summary>
        /// Copies Name alone. A null item throws NullReferenceException.
        /// </summary>
        public override INationality CreateBusinessObject(INationalitySelectDto item)
        {
            return new Nationality
                       {
                           Name = item.Name
                       };
        }

        /// <summary>
        /// Copies Name alone, so results equal those of the select path for the same name.
        /// </summary>
        public override INationality CreateBusinessObjectFromDto(INationalityDto item)
        {
          return new Nationality
          {
            Name = item.Name
          };
        }

        /// <summary>
        /// Writes Name alone to the NationalityDto.
        /// </summary>
        public override INationalityDto CreateDataTransferObject(INationality item)
        {
          return new NationalityDto
          {
            Name = item.Name
          };
        }
    }
}
