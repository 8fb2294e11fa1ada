/*
 * Fetches a requested number of test rows by calling ip_TestDataSelect with a RowCount parameter.
 * The class derives from the non-generic base, so it has no insert, update or delete.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class TestDataDao : BaseDataAccessObject, ITestDataDao
    {
        public TestDataDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }

        public ICollection<ITestDataSelectDto> Select(int rowCount)
        {
            // rowCount is passed through unchecked; zero or negative values are left to the
            // procedure.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("RowCount", rowCount, ParameterDirection.Input)
            };
            return Execute<ITestDataSelectDto, TestDataSelectDto>("ip_TestDataSelect", dataParameters, CommandType.StoredProcedure);
        }
    }
}
