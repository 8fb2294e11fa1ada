using System.IO;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Serialisers;

namespace Ixledor.Common.Managers
{
    /// <summary>
    /// The login that the Outlook add-in saved on this machine, kept in a file that is compressed
    /// and encrypted with the manager's password, as <see cref="LoginManager"/> keeps its logins.
    /// </summary>
    public class OutlookAddinLoginManager
    {
        private readonly IBinaryDataHelper _binaryDataHelper;
        private readonly string _filePath;

        public OutlookAddinLoginManager(string password, string filePath)
        {
            _binaryDataHelper = new BinaryDataHelper(password);
            _filePath = filePath;
        }

        /// <summary>
        /// The add-in's login, or null until it is loaded or when the file does not exist.
        /// </summary>
        public IOutlookAddinCredential OutlookAddinCredential { get; private set; }

        public void Load()
        {
            OutlookAddinCredential = File.Exists(_filePath)
                ? JsonConvertHelper.DeserialiseFromFile<OutlookAddinCredential>(_filePath, _binaryDataHelper)
                : null;
        }
    }
}
