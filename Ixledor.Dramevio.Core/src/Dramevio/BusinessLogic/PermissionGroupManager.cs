/*
 * Manages permission groups: reads one by id or a name-sorted list, checks a group for a name
 * clash with the loaded Items, and passes two group-level operations to the DAO. Unlike the reads,
 * ExchangeGroup and PermissionGroupAppliedSelect skip the base's adaptor helpers and return the
 * DAO's results directly. Both constructors end in the one that hands everything to the base and
 * sets the PermissionGroup table id.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class PermissionGroupManager : BaseBusinessObjectManager<IPermissionGroup,
                                                                    PermissionGroup,
                                                                    IPermissionGroupSelectDto,
                                                                    IPermissionGroupDto>,
                                          IPermissionGroupManager
    {
        private readonly IPermissionGroupDao _dao;

        /// <summary>
        /// Chains to the DAO constructor, then sets the readonly _dao again from the base's Dao
        /// property, which a constructor body may do. The cast throws if Dao is not an
        /// IPermissionGroupDao.
        /// </summary>
        public PermissionGroupManager()
            : this(new PermissionGroupDao(),
                   new PermissionGroupAdaptor()) { _dao = (IPermissionGroupDao)Dao; }

        public PermissionGroupManager(IPermissionGroupDao dao,
                                      ICommonWorkspaceAdaptor<IPermissionGroup, IPermissionGroupSelectDto, IPermissionGroupDto> adapter = null,
                                      ManagerOptionMode? managerOptionMode = null,
                                      IUserProxy userProxy = null)
            : base(dao,
                   adapter,
                   managerOptionMode,
                   userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.PermissionGroup;
        }

        public IPermissionGroup SelectFirst(int id) { return RunToAdaptor(() => _dao.SelectFirst(id)); }

        /// <summary>
        /// Sorting is applied to the DAO rows inside the lambda, before the helper runs. OrderBy is
        /// stable, so equal names keep DAO order, and a null Name sorts first.
        /// </summary>
        public ICollection<IPermissionGroup> Select(int? id) { return RunToListAdaptor(() => _dao.Select(id).OrderBy(obj => obj.Name).ToList()); }

        public bool IsDuplicatedItem(IPermissionGroup item)
        {
            // The group's own Id is excluded, so an edited group does not clash with itself. Names
            // are compared ordinally and case-sensitively, so "Admins" and "admins" are not
            // duplicates; Any stops at the first clash.
            return Items.Where(group => item.Id != group.Id)
                        .Any(group => string.Equals(item.Name,
                                                    group.Name));
        }

        /// <summary>
        /// newGroupId is nullable and forwarded untouched; what null means is up to the DAO.
        /// </summary>
        public bool ExchangeGroup(int originalGroupId, int? newGroupId) { return _dao.ExchangeGroup(originalGroupId,
                                                                                                    newGroupId); }

        /// <summary>
        /// Returns the DAO's int as is, with no adaptor step.
        /// </summary>
        public int PermissionGroupAppliedSelect(int permissionGroupId) { return _dao.PermissionGroupAppliedSelect(permissionGroupId); }

        protected override IBaseDataValidator<IPermissionGroup> GetDataValidator() { return new PermissionGroupValidator(this); }
    }
}
