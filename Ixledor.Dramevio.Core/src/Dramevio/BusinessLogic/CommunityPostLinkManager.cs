using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    using Ixledor.Common.Interfaces;
    using Ixledor.Common.Interfaces.Adaptors;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Managers;
    using Ixledor.Dramevio.Adaptors;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Validators;
    using System.Collections.Generic;
    using Ixledor.Common.Lib.Helpers;

    /// <summary>
    /// Business object manager for CommunityPostLink
    /// </summary>
    public class CommunityPostLinkManager : BaseBusinessObjectManager<ICommunityPostLink, CommunityPostLink, ICommunityPostLinkSelectDto, ICommunityPostLinkDto>, ICommunityPostLinkManager
    {
        /// <summary>
        /// DAO for this manager
        /// </summary>
        private readonly ICommunityPostLinkDao _dao;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostLinkManager"/> class.
        /// </summary>
        public CommunityPostLinkManager() : this(new CommunityPostLinkDao(), new CommunityPostLinkAdaptor())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostLinkManager"/> class.
        /// </summary>
        /// <param name="dataProxy">Data proxy used to create the dao</param>
        /// <param name="managerOptionMode">Options to restrict this manager's usage</param>
        public CommunityPostLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new CommunityPostLinkDao(dataProxy), new CommunityPostLinkAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostLinkManager"/> class.
        /// </summary>
        /// <param name="userProxy">User proxy used to create the dao</param>
        /// <param name="dataProxy">Data proxy used to create the dao</param>
        /// <param name="managerOptionMode">Options to restrict this manager's usage</param>
        public CommunityPostLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new CommunityPostLinkDao(dataProxy), new CommunityPostLinkAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityPostLinkManager"/> class.
        /// </summary>
        /// <param name="dao">Data access object for this manager</param>
        /// <param name="adaptor">Adaptor to process all items to and from data dtos</param>
        /// <param name="managerOptionMode">Options to restrict this manager's usage</param>
        /// <param name="userProxy">User proxy.</param>
        public CommunityPostLinkManager(ICommunityPostLinkDao dao, ICommonWorkspaceAdaptor<ICommunityPostLink, ICommunityPostLinkSelectDto, ICommunityPostLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // The field is kept so the custom selects below can call link-specific DAO methods
            // that the base manager does not expose.
            _dao = dao;
            // This sets the table id the base manager uses for this business object.
            TableId = (int)Ixledor.Dramevio.Lib.Common.DramevioTableId.CommunityPostLink;
        }

        /// <summary>
        /// Select first community post link
        /// </summary>
        /// <param name="id">Id for the community post link being selected</param>
        /// <returns>SelectDto instance will all requested items</returns>
        public ICommunityPostLink SelectFirst(int id)
        {
            // The DAO result goes through the adaptor to become the business object, so callers
            // get an ICommunityPostLink rather than a DTO.
            return RunToAdaptor(() =>
            {
                return _dao.SelectFirst(id);
            });
        }

        /// <summary>
        /// Selects many items from the system for the given Id''s
        /// </summary>
        /// <param name="communityPostIdList">List of Id''s for the items being selected</param>
        /// <returns>SelectDto instance will all requested items</returns>
        public ICollection<ICommunityPostLink> Select(IEnumerable<int> communityPostIdList, bool useMerge)
        {
            // The ids go to the DAO as one comma separated string. The query runs before the merge
            // choice is made, and both paths adapt the same result.
            var items = _dao.Select(ListHelper.ConvertIntListToCommaString(communityPostIdList));

            // When useMerge is false, the result is plain adapted items. Otherwise the merge
            // adaptor combines them with the items already held by the manager.
            if (useMerge == false)
            {
                return RunToListAdaptor(() => items);
            }
            else
            {
                return RunToListAdaptorWithMerge(() => items);
            }
        }

        /// <summary>
        /// Gets the data validator for the business object
        /// </summary>
        /// <returns>Data validator specific to the business object</returns>
        protected override IBaseDataValidator<ICommunityPostLink> GetDataValidator()
        {
            // A new validator is made per call and given this manager, so the validator can use
            // the manager's state and data access.
            return new CommunityPostLinkValidator(this);
        }
    }
}
