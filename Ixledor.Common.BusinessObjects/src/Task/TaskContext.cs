using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects.Task;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Infrastructure.File;
using Ixledor.Common.Lib.Infrastructure.Net;

namespace Ixledor.Common.BusinessObjects.Task
{
    /// <summary>
    /// This is a common baseline class for all classes moving resources between the Main
    /// Program and the Tasks, it all allows all task classes to receive consistent iformation.
    /// </summary>
    public class TaskContext : ITaskContext
    {

        public ICredential Credential { get; private set; }

        public IDataProxy DataProxy { get; private set; }

        public IFile File { get; set; }

        public IIxledorHttpClientWrapper HttpClient { get; private set; }

        public IUserProxy UserProxy { get; private set; }



        /// <summary>
        /// Sets every resource at once; all but File can only be set here, so each field is null
        /// until this method has been called.
        /// </summary>
        public void Intitialise(ICredential credential, IUserProxy userProxy, IDataProxy dataProxy, IFile file, IIxledorHttpClientWrapper httpClient)
        {
            Credential = credential;

            DataProxy = dataProxy;

            UserProxy = userProxy;

            File = file;

            HttpClient = httpClient;
        }
    }
}
