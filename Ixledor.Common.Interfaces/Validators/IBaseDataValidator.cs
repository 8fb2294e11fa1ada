using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.Interfaces.Validators
{
    public interface IBaseDataValidator<TInterface>
        where TInterface : class, ICommonBusinessObject
    {
        string FirstExceptionPropertyName();

        bool Validate(IWorkspace<TInterface> workspace, bool validateAllErrors = false, bool isCommit = false);

        IList<IValidationException> Exceptions { get; }

        int FailCount { get; }
    }
}
