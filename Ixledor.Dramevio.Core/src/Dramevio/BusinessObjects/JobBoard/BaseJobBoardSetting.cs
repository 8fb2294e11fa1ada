/*
 * Abstract base for account-wide job board settings. One backing field serves both the public
 * UserName, which the XML serializer writes as a UserName element, and the explicit interface
 * property, so a write through either view shows in the other.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using System;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    [Serializable]
    public abstract class BaseJobBoardSetting : IBaseJobBoardSetting 
    {
        private string _userName;

        [XmlElement("UserName")]
        public string UserName
        {
            get => _userName;
            set => _userName = value;
        }

        #region Explicit Implementation of IBaseJobBoardSetting

        string IBaseJobBoardSetting.UserName
        {
            get => _userName;
            set => _userName = value;
        }

        #endregion
    }
}
