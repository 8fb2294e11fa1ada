using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IWorkspace<TInterface>
        where TInterface : class, ICommonBusinessObject
    {
        void Cancel();

        bool Commit(bool removeWorkSpace = true);

        bool IsValid { get; }

        TInterface Item { get; }

        WorkspaceAction Mode { get; set; }

        TInterface Source { get; }

        IBaseDataValidator<TInterface> Validator { get; set; }

        bool HasChanged { get; }
    }
}
