using System.Collections.Generic;
using System.IO;
using System.Linq;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Serialisers;

namespace Ixledor.Common.Managers
{
    /// <summary>
    /// The logins that an application saved on this machine, kept in a file that is compressed and
    /// encrypted with the manager's password. The last login assigned comes first; a login keeps
    /// its password only when the user chose to save it.
    /// </summary>
    public class LoginManager : ILoginManager
    {
        private readonly IBinaryDataHelper _binaryDataHelper;
        private List<Credential> _logins = new List<Credential>();
        private string _filePath;

        public LoginManager(string password)
        {
            _binaryDataHelper = new BinaryDataHelper(password);
        }

        /// <summary>
        /// Whether the login dialog is shown by the launcher rather than by the application.
        /// </summary>
        public static bool IsLoginFromLauncher { get; set; }

        public string ApplicationId { get; set; }

        public void Load(string filePath)
        {
            _filePath = filePath;
            _logins = File.Exists(filePath)
                ? JsonConvertHelper.DeserialiseFromFile<List<Credential>>(filePath, _binaryDataHelper) ?? new List<Credential>()
                : new List<Credential>();
        }

        public IEnumerable<ICredential> GetLogins(string filePath)
        {
            if (filePath != _filePath)
                Load(filePath);

            return _logins.ToList();
        }

        public void AssignLogin(ICredential credential, bool isDefault)
        {
            var login = new Credential();
            login.Assign(credential);

            if (!login.SavePassword)
                login.Password = null;

            if (isDefault)
                _logins.ForEach(item => item.IsDefault = false);

            login.IsDefault = isDefault;
            _logins.RemoveAll(item => item.IsTheSame(credential));
            _logins.Insert(0, login);
            Save();
        }

        public bool RemoveLogin(ICredential credential)
        {
            if (_logins.RemoveAll(item => item.IsTheSame(credential)) == 0)
                return false;

            Save();
            return true;
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_filePath)));
            JsonConvertHelper.SerialiseAndSaveToFile(_logins, _filePath, _binaryDataHelper, true, true, false);
        }
    }
}
