/*
 * Loads and saves per-control display settings records, each keyed by a control Guid with a
 * control type, user id and text payload. Reads go to the DAO through the base class's
 * RunToAdaptor helpers, which convert results to business objects. Writes go through base
 * workspaces. SaveSettings finds a record by control id among already loaded Items, then opens it
 * for modification or opens an insert workspace and fills in its keys. It sets the payload and
 * commits. Object payloads are serialised to JSON on save and deserialised in GetSettingObject.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic;

public class VisualSettingsManager : BaseBusinessObjectManager<IVisualSettings, VisualSettings, IVisualSettingsSelectDto, IVisualSettingsDto>,
                                     IVisualSettingsManager
{

	/// <summary>
	/// Kept alongside the base class's copy so the settings-specific DAO queries can be called
	/// directly.
	/// </summary>
	private readonly IVisualSettingsDao _dao;
	private int _userId;

	#region Constructor

	/// <summary>
	/// Uses a new DAO and adaptor with default options and records the user id.
	/// </summary>
	public VisualSettingsManager(int userId)
		: this(new VisualSettingsDao(), new VisualSettingsAdaptor())
	{
		_userId = userId;
	}

	public VisualSettingsManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
		: this(new VisualSettingsDao(dataProxy), new VisualSettingsAdaptor(), managerOptionMode)
	{
	}

	public VisualSettingsManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
		: this(new VisualSettingsDao(dataProxy), new VisualSettingsAdaptor(), managerOptionMode, userProxy)
	{
	}

	public VisualSettingsManager(IVisualSettingsDao dao, ICommonWorkspaceAdaptor<IVisualSettings, IVisualSettingsSelectDto, IVisualSettingsDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
		: base(dao, adaptor, managerOptionMode, userProxy)
	{
		_dao = dao;
		// Sets the base class's table identifier for this manager.
		TableId = 281;
	}

	#endregion

	#region Crud

	public IVisualSettings SelectFirst(int id)
	{
		return RunToAdaptor(() => _dao.SelectFirst(id));
	}

	public IVisualSettings SelectFirst(Guid controlId)
	{
		return RunToAdaptor(() => _dao.SelectFirst(controlId));
	}

	public IVisualSettings SelectFirst(int userId, Guid controlId)
	{
		return RunToAdaptor(() => _dao.SelectFirst(userId, controlId));
	}

	public ICollection<IVisualSettings> Select(int userId)
	{
		return RunToListAdaptor(() => _dao.Select(userId), false);
	}

	#endregion

	#region Save/Get

	/// <summary>
	/// GetByControlId searches only loaded Items and ignores userId. For a control not yet loaded,
	/// an insert workspace is opened. On modification, ControlType and UserId are left as stored
	/// and only the payload changes. The result comes from Commit(true).
	/// </summary>
	public bool SaveSettings(Guid controlId, VisualControlType controlType, string settingValue, int userId)
	{
		IWorkspace<IVisualSettings> workspace = null;
		var settings = GetByControlId(controlId);
		if (settings != null)
		{
			workspace = CreateWorkSpaceForModification(settings);
		}
		else
		{
			workspace = CreateWorkSpaceForInsert(null);
			workspace.Item.ControlId = controlId;
			workspace.Item.ControlType = controlType;
			workspace.Item.UserId = userId;
		}
		workspace.Item.SettingsData = settingValue;
		return workspace.Commit(true);
	}

	/// <summary>
	/// Same flow as the string overload, but the object is first serialised with JsonConvertHelper,
	/// so GetSettingObject can deserialise it back to the same type.
	/// </summary>
	public bool SaveSettings(Guid controlId, VisualControlType controlType, object settingObject, int userId)
	{
		var data = JsonConvertHelper.Serialise(settingObject);
		IWorkspace<IVisualSettings> workspace = null;
		var settings = GetByControlId(controlId);
		if (settings != null)
		{
			workspace = CreateWorkSpaceForModification(settings);
		}
		else
		{
			workspace = CreateWorkSpaceForInsert(null);
			workspace.Item.ControlId = controlId;
			workspace.Item.ControlType = controlType;
			workspace.Item.UserId = userId;
		}
		workspace.Item.SettingsData = data;
		return workspace.Commit(true);
	}

	/// <summary>
	/// Linear scan of the in-memory Items that returns the first match or null. No database query
	/// is made.
	/// </summary>
	public IVisualSettings GetByControlId(Guid id)
	{
		foreach (var ob in Items)
		{
			if (ob.ControlId == id)
			{
				return ob;
			}
		}
		return null;
	}

	/// <summary>
	/// A loaded record is deleted through the manager's DeleteItem. Otherwise the DAO deletes by
	/// control id directly.
	/// </summary>
	public bool DeleteSettingsByControlId(Guid id)
	{
		var settings = GetByControlId(id);
		// Delete the settings.	
		if (settings != null)
		{
			return DeleteItem(settings);
		}
		// There are no loaded, so lets call the dao method.
		return _dao.DeleteByControlId(id);
	}

	/// <summary>
	/// The DAO receives the Guid as a string, formatted by Guid.ToString().
	/// </summary>
	public IVisualSettings SelectByUserAndControlId(Guid exportGuid, int userId)
	{
		return RunToAdaptor(() => _dao.SelectByUserAndControlId(exportGuid.ToString(), userId));
	}

	/// <summary>
	/// Returns default(TClass) when no record exists or its payload is null, which is null for
	/// reference types and zeroed values for structs. Note the argument order swaps when calling
	/// SelectByUserAndControlId.
	/// </summary>
	public TClass GetSettingObject<TClass>(int userId, Guid settingId)
	{

		var setting = SelectByUserAndControlId(settingId, userId);
		if (setting != null && setting.SettingsData != null)
		{
			return JsonConvertHelper.Deserialise<TClass>(setting.SettingsData);
		}
		else
		{
			return default(TClass);
		}

	}
	#endregion

	/// <summary>
	/// Gives the validator this manager as its context.
	/// </summary>
	protected override IBaseDataValidator<IVisualSettings> GetDataValidator()
	{
		return new VisualSettingsValidator(this);
	}

}
