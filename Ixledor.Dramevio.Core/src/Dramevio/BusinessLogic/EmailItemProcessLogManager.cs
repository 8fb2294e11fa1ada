/*
 * Manages email item process log records on top of the shared business-object manager, adding a
 * cleanup call, a lookup by message IDs and a validator bound to this manager.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class EmailItemProcessLogManager : BaseBusinessObjectManager<IEmailItemProcessLog, EmailItemProcessLog, IEmailItemProcessLogSelectDto, IEmailItemProcessLogDto>, IEmailItemProcessLogManager, IBaseBusinessObjectManager<IEmailItemProcessLog>
	{
		private readonly IEmailItemProcessLogDao _dao;

		/// <summary>
		/// Builds its DAO with no data proxy and leaves the mode and user proxy unset.
		/// </summary>
		public EmailItemProcessLogManager()
			: this(new EmailItemProcessLogDao(null), new EmailItemProcessLogAdaptor(), null, null)
		{
		}

		public EmailItemProcessLogManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new EmailItemProcessLogDao(dataProxy), new EmailItemProcessLogAdaptor(), managerOptionMode)
		{
		}

		public EmailItemProcessLogManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
			: this(new EmailItemProcessLogDao(dataProxy), new EmailItemProcessLogAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// Every other constructor chains here; the DAO is kept in _dao for CleanUp and Select as
		/// well as being handed to the base manager.
		/// </summary>
		public EmailItemProcessLogManager(IEmailItemProcessLogDao dao, ICommonWorkspaceAdaptor<IEmailItemProcessLog, IEmailItemProcessLogSelectDto, IEmailItemProcessLogDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			base.TableId = 8;
		}

		public bool CleanUp()
		{
			// Returns whatever the DAO's CleanUp reports.
			return _dao.CleanUp();
		}

		public ICollection<IEmailItemProcessLog> Select(params string[] messageIds)
		{
			// The message IDs reach the DAO as one comma-separated string built by ListHelper, and
			// RunToListAdaptor supplies the returned collection.
			return RunToListAdaptor(() => _dao.Select(ListHelper.ConvertStringListToCommaString(messageIds)), false);
		}

		protected override IBaseDataValidator<IEmailItemProcessLog> GetDataValidator()
		{
			// The validator is given this manager so its checks can call back into it.
			return new EmailItemProcessLogValidator(this);
		}
	}
}
