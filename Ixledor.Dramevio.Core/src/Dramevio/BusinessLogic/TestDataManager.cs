/*
 * Manages test data records through a TestDataDao and TestDataAdaptor on top of the shared base
 * manager. Unlike the other managers here, it uses the base type without a DTO parameter and takes
 * a plain IAdaptor. It neither sets TableId nor overrides the validator, so both stay as the base
 * class leaves them. Its constructors chain toward the DAO-taking one, and its only own read
 * passes a row count to the DAO.
 */
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using System.Collections;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// TestData BLL
    /// </summary>
    public class TestDataManager : BaseBusinessObjectManager<ITestData, 
            TestData,
            ITestDataSelectDto>, ITestDataManager
    {
        /// <summary>
        /// Readonly and assigned only in the DAO-taking constructor, so it cannot change after
        /// construction.
        /// </summary>
        private readonly ITestDataDao _dao;
        #region constructors

        /// <summary>
        /// TestDataManager Ctor
        /// </summary>
        public TestDataManager() :
            this(new TestDataDao(), new TestDataAdaptor())
        {
        }
       
        /// <summary>
        /// TestDataManager Ctor
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TestDataManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : 
            this(new TestDataDao(dataProxy), new TestDataAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// TestDataManager Ctor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TestDataManager(IUserProxy userProxy = null, IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null) : 
            this(new TestDataDao(dataProxy), new TestDataAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// TestDataManager Constructor
        /// </summary>
        /// <param name="dao"></param>
        public TestDataManager(ITestDataDao dao, 
            IAdaptor<ITestData, ITestDataSelectDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy=null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            // The other constructors build a TestDataDao and chain here, making this the single
            // place the typed DAO is stored.
            _dao = dao;
        }
        #endregion

        #region IDataManager Members

        /// <summary>
        /// Select
        /// </summary>
        /// <returns>ICollection'ITestData</returns>
        public ICollection<ITestData> Select(int rowCount)
        {
            // rowCount is forwarded unchecked; how zero or negative values are treated is left to
            // the DAO. The result is adapted into the returned collection by RunToListAdaptor.
            return RunToListAdaptor(()=>_dao.Select(rowCount));
        }
        #endregion

    }
}
