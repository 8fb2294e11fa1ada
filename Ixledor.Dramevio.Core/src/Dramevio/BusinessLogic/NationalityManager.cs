/*
 * Manages nationalities: reads one by id or the list through the DAO, and finds one by name among
 * the manager's Items. RunLazyLoading is overridden to call the parameterless Select. The
 * constructors follow the same chain as the other managers, ending in the four-argument one, which
 * passes DAO, adaptor, option mode and user proxy to the base and sets the Nationality table id.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class NationalityManager : BaseBusinessObjectManager<INationality,
                                                                Nationality,
                                                                INationalitySelectDto,
                                                                INationalityDto>,
                                      INationalityManager
    {
        /// <summary>
        /// Readonly, and only the four-argument constructor sets it, since every other overload
        /// chains there with an empty body.
        /// </summary>
        private readonly INationalityDao _dao;

        /// <summary>
        /// Default DAO and adaptor; option mode and user proxy stay null.
        /// </summary>
        public NationalityManager()
            : this(new NationalityDao(),
                   new NationalityAdaptor()) { }

        public NationalityManager(IDataProxy dataProxy = null,
                                  ManagerOptionMode? managerOptionMode = null)
            : this(new NationalityDao(dataProxy),
                   new NationalityAdaptor(),
                   managerOptionMode) { }

        /// <summary>
        /// Like the data-proxy overload, but also forwards the user proxy to the base.
        /// </summary>
        public NationalityManager(IUserProxy userProxy = null,
                                  IDataProxy dataProxy = null,
                                  ManagerOptionMode? managerOptionMode = null)
            : this(new NationalityDao(dataProxy),
                   new NationalityAdaptor(),
                   managerOptionMode,
                   userProxy) { }

        public NationalityManager(INationalityDao dao,
                                  ICommonWorkspaceAdaptor<INationality, INationalitySelectDto, INationalityDto> adaptor = null,
                                  ManagerOptionMode? managerOptionMode = null,
                                  IUserProxy userProxy = null)
            : base(dao,
                   adaptor,
                   managerOptionMode,
                   userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.Nationality;
        }

        public INationality SelectFirst(int id) { return RunToAdaptor(() => _dao.SelectFirst(id)); }

        public ICollection<INationality> Select() { return RunToListAdaptor(() => _dao.Select()); }

        public INationality ItemByName(string name)
        {
            foreach (var item in Items)
            {
                // Current-culture, case-insensitive match, so "french" finds an item named
                // "French". A null name matches an item whose Name is null, because string.Equals
                // treats two nulls as equal.
                if (string.Equals(item.Name,
                                  name,
                                  StringComparison.CurrentCultureIgnoreCase))
                {
                    // The first match in Items order is returned, so names that differ only by
                    // case yield whichever comes first.
                    return item;
                }
            }

            // No match, or no items at all, gives null rather than an exception.
            return null;
        }

        protected override IBaseDataValidator<INationality> GetDataValidator() { return new NationalityValidator(this); }

        /// <summary>
        /// The collection Select returns is not kept here.
        /// </summary>
        protected override void RunLazyLoading() { Select(); }
    }
}
