using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ICommunicationSuperManager
    {
            /// <summary>
        /// Gets the first communication workspace of a given method on the client
        /// </summary>
        /// <param name="methodType">Method type</param>
        /// <param name="isSms">Determines if we need to check for SMS or all method types</param>
        IWorkspace<ICommunication> GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType methodType, bool isSms = false);
        /// <summary>
        /// Gets the communication manager
        /// </summary>
        ICommunicationManager CommunicationManager { get; }
        /// <summary>
        /// Gets the communication link manager
        /// </summary>
        ICommunicationLinkManager CommunicationLinkManager { get; }
}
}
