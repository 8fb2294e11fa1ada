/*
 * Abstract base for per-user job board settings. The public UserName, written to XML as a UserName
 * element, and the explicit interface property share one backing field, so a write through either
 * view shows in the other.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using System;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    [Serializable]
    public abstract class BaseJobBoardUserSetting : IBaseJobBoardUserSetting
    {
        private string _userName;

        [XmlElement("UserName")]
        public string UserName
        {
            get => _userName;
            set => _userName = value;
        }


        #region Explicit Implementation of IBaseJobBoardUserSetting

        string IBaseJobBoardUserSetting.UserName
        {
            get => _userName;
            set => _userName = value;
        }

        #endregion
    }
}
