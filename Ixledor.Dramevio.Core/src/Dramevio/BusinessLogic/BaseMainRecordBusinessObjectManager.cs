/*
 * Provides a shared base for managers of main records whose access group, type, status and
 * category can be changed. Each public Update method calls a matching protected Perform hook to
 * save the change. Only when that hook returns true does it copy the new id, name and, where
 * given, colour onto the caller's record object. The hooks throw NotImplementedException here, so
 * a derived manager must override every hook whose Update method it uses. Constructors only
 * forward the data access object, adaptor, options and user proxy to the base manager.
 */
using System;
using System.Data;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// TInterface must be a reference type implementing IBaseMainRecord, and TClass must implement
    /// it and have a parameterless constructor; the select and full DTO types are given to the
    /// adaptor separately.
    /// </summary>
    public abstract class BaseMainRecordBusinessObjectManager<TInterface, TClass, TSelectDtoInterface, TDtoInterface>
        : BaseBusinessObjectManager<TInterface, TClass, TSelectDtoInterface, TDtoInterface>,
            IBaseMainRecordBusinessObjectManager<TInterface>
        where TInterface : class, IBaseMainRecord
        where TClass : TInterface, new()
        where TSelectDtoInterface : class, ICommonDataTransferObject
        where TDtoInterface : class, ICommonDataTransferObject
    {
        protected BaseMainRecordBusinessObjectManager(IBaseDataAccessObject<TDtoInterface> dao, IAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> adaptor, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
              : base(dao, adaptor, managerOptionMode, userProxy)
        {
        }
        protected BaseMainRecordBusinessObjectManager(IDataAccessObject dao, IAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> adaptor,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
        }
        /// <summary>
        /// This overload also forwards the five flags that say whether adding, modifying, deleting,
        /// archiving and marking for deletion are allowed.
        /// </summary>
        protected BaseMainRecordBusinessObjectManager(IDataAccessObject dao, IAdaptor<TInterface, TSelectDtoInterface, TDtoInterface> adaptor, bool canAdd, bool canModify, bool canDelete, bool canArchive, bool canMarkForDeletion,
            ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, canAdd, canModify, canDelete, canArchive, canMarkForDeletion, managerOptionMode, userProxy)
        {
        }

        public bool UpdateAccessGroup(IBaseMainRecord record, int? accessGroupListItemId, string name, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            // The record is changed only after the hook returns true, so a refused update leaves
            // it as it was; the name is not passed to the hook and only sets AccessUserGroupName
            // on the object.
            if (PerformAccessGroupUpdate(record, accessGroupListItemId, modifiedUserId, isAudited, auditComment))
            {
                // DateTime.Now is local time. Access group and type updates stamp the modified
                // time and user on the record here, while status and category updates below leave
                // those fields to the hook.
                record.ModifiedDateTime = DateTime.Now;
                record.ModifiedUserId = modifiedUserId;
                record.AccessUserGroupId = accessGroupListItemId;
                record.AccessUserGroupName = name;
                return true;
            }
            return false;
        }
        public bool UpdateType(IBaseMainRecord record, int? typeId, string typeName, int modifiedUserId, bool isAudited = false, string comment = null)
        {
            if (PerformTypeUpdate(record, typeId, modifiedUserId, isAudited, comment))
            {
                record.ModifiedDateTime = DateTime.Now;
                record.ModifiedUserId = modifiedUserId;
                record.TypeListItemId = typeId;
                record.TypeName = typeName;
                return true;
            }
            return false;
        }
        public bool UpdateStatus(IBaseMainRecord record, int? statusId, string statusName, int? statusColour, int modifiedUserId, bool isAudited = false, string comment = null)
        {
            // Colour is copied as given, so a null statusColour clears the colour held on the
            // record.
            if (PerformStatusUpdate(record, statusId, modifiedUserId, isAudited, comment))
            {
                record.StatusListItemId = statusId;
                record.StatusName = statusName;
                record.StatusColour = statusColour;
                return true;
            }
            return false;
        }
        public bool UpdateCategory(IBaseMainRecord record, int? categoryId, string categoryName, int? categoryColour, int modifiedUserId, bool isAudited = false, string comment = null)
        {
            if (PerformCategoryUpdate(record, categoryId, modifiedUserId, isAudited, comment))
            {
                record.CategoryListItemId = categoryId;
                record.CategoryName = categoryName;
                record.CategoryColour = categoryColour;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Each hook receives the record before any of its fields change, so an override can still
        /// read the old value, such as the previous StatusListItemId.
        /// </summary>
        protected virtual bool PerformAccessGroupUpdate(IBaseMainRecord record, int? accessGroupListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            throw new NotImplementedException("PerformAccessgroupUpdate must be overridden in the derrive class");
        }
        protected virtual bool PerformTypeUpdate(IBaseMainRecord record, int? typeId, int modifiedUserId, bool isAudited, string comment)
        {
            throw new NotImplementedException("PerformTypeUpdate must be overridden in the derrive class");
        }
        protected virtual bool PerformStatusUpdate(IBaseMainRecord record, int? statusId, int modifiedUserId, bool isAudited, string comment)
        {
            // Calling UpdateStatus or UpdateCategory on a manager that does not override these
            // hooks throws here, before the record is touched.
            throw new NotImplementedException();
        }
        protected virtual bool PerformCategoryUpdate(IBaseMainRecord record, int? categoryId, int modifiedUserId, bool isAudited, string comment)
        {
            throw new NotImplementedException();
        }
    }
}
