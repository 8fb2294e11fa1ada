using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobTemplateDao : IBaseDataAccessObject<IJobTemplateDto>
    {
            IJobTemplateSelectDto SelectFirst(int id);
        /// <summary>
        /// Every filter is passed even when null, so the procedure receives all eight parameters
        /// and decides how a null filter is treated.
        /// </summary>
        ICollection<IJobTemplateSelectDto> Select(int? companyId, int? categoryListItemId, int? industryListItemId, int? businessTypeListItemId, string jobTitle, string workTypeIdList, int? careerLevelListItemId, int? jobFunctionListItemId);
}
}
