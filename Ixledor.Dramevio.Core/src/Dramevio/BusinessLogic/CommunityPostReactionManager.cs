/*
 * Manages reactions to community posts by wrapping a reaction DAO and an adaptor in the shared
 * business-object manager base. Every constructor ends in the four-argument overload, which passes
 * the DAO and adaptor to the base and also keeps the DAO for the reaction-specific queries. Those
 * queries hand a DAO call to base helpers, and validation goes through a validator tied to this
 * manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class CommunityPostReactionManager : Ixledor.Common.Managers.BaseBusinessObjectManager<ICommunityPostReaction, CommunityPostReaction, ICommunityPostReactionSelectDto, ICommunityPostReactionDto>, ICommunityPostReactionManager
    {
        /// <summary>
        /// Holds the same DAO instance given to the base, typed as the reaction DAO so its lookups
        /// by id and by post can be called.
        /// </summary>
        private readonly ICommunityPostReactionDao _dao;

        /// <summary>
        /// Builds the DAO with a null data proxy, with the mode and user proxy left unset.
        /// </summary>
        public CommunityPostReactionManager()
            : this(new CommunityPostReactionDao(null), new CommunityPostReactionAdaptor())
        {
        }

        /// <summary>
        /// Builds the DAO from the given data proxy and leaves the user proxy unset.
        /// </summary>
        public CommunityPostReactionManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CommunityPostReactionDao(dataProxy), new CommunityPostReactionAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        /// Like the data-proxy overload, but also forwards a user proxy to the base.
        /// </summary>
        public CommunityPostReactionManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new CommunityPostReactionDao(dataProxy), new CommunityPostReactionAdaptor(), managerOptionMode, userProxy)
        {
        }

        public CommunityPostReactionManager(ICommunityPostReactionDao dao, ICommonWorkspaceAdaptor<ICommunityPostReaction, ICommunityPostReactionSelectDto, ICommunityPostReactionDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        public ICommunityPostReaction SelectFirst(int id)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id));
        }

        /// <summary>
        /// The nullable user id goes to the DAO unchanged.
        /// </summary>
        public ICollection<ICommunityPostReaction> Select(int communityPostId, int? userId)
        {
            return RunToListAdaptor(() => _dao.Select(communityPostId, userId), false);
        }

        protected override IBaseDataValidator<ICommunityPostReaction> GetDataValidator()
        {
            // Passes this manager into the validator.
            return new CommunityPostReactionValidator(this);
        }
    }
}
