/*
 * A read-only data access object, built on the non-generic base class, that lists the recipients
 * of one distribution group. It defines no insert, update or delete of its own.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using System.Collections.Generic;
using System.Data;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class DistributionGroupRecipientDao : BaseDataAccessObject, IDistributionGroupRecipientDao
    {
        public DistributionGroupRecipientDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// The group id is required and is the only parameter, so every call returns the rows for
        /// exactly one group.
        /// </summary>
        public ICollection<IDistributionGroupRecipientSelectDto> Select(int distributionGroupId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("DistributionGroupId", distributionGroupId, ParameterDirection.Input));

            return Execute<IDistributionGroupRecipientSelectDto, DistributionGroupRecipientSelectDto>("ip_DistributionGroupRecipientSelect", parameters, CommandType.StoredProcedure);
        }
    }
}
