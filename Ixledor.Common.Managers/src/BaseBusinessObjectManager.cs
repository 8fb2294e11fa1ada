/*
 * Narrows the four-type-argument manager base to three by passing the select DTO interface for
 * both DTO type arguments. Construction goes straight through to the base, and validator lookup is
 * refused.
 */
using System;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Managers {
	public abstract class BaseBusinessObjectManager<TInterface, TClass, TSelectDtoInterface> : BaseBusinessObjectManager<TInterface, TClass, TSelectDtoInterface, TSelectDtoInterface>
		where TInterface : class, ICommonBusinessObject
		where TClass : TInterface, new()
		where TSelectDtoInterface : class, ICommonDataTransferObject {
		/// <summary>
		/// The optional mode and user proxy default to null and reach the base unchanged.
		/// </summary>
		protected BaseBusinessObjectManager(IDataAccessObject dao, IAdaptor<TInterface, TSelectDtoInterface> adaptor, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy) {
		}

		/// <summary>
		/// Derived managers get no validator unless they override this again.
		/// </summary>
		protected override IBaseDataValidator<TInterface> GetDataValidator() {
			throw new NotSupportedException();
		}
	}		
}
