/*
 * Holds the Broadbean account settings, adding a password and a consultant-email flag to the
 * inherited UserName. Name gives the XML element name that JobBoardSettings uses for this type.
 * Both values are kept as strings for XML, while the interface presents the flag as a bool.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using System;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    [Serializable]
    public class JobBoardBroadbeanSetting : BaseJobBoardSetting, IJobBoardBroadbeanSetting
    {
        public const string Name = "Broadbean";

        private string _password;
        private string _sendConsultantEmailAddress;

        public JobBoardBroadbeanSetting()
        {
            
        }

        [XmlElement("Password")]
        public string Password
        {
            get => _password;
            set => _password = value;
        }

        [XmlElement("SendConsultantEmail")]
        public string SendConsultantEmailAddress
        {
            get => _sendConsultantEmailAddress;
            set => _sendConsultantEmailAddress = value;
        }

        #region Explicit Implementation of IJobBoardBroadbeanSetting

        string IJobBoardBroadbeanSetting.Password
        {
            get => Password;
            set => Password = value;
        }

        /// <summary>
        /// Only the exact string "1" reads as true; null, "0" or any other text reads as false.
        /// Writing stores "1" or "0".
        /// </summary>
        bool IJobBoardBroadbeanSetting.SendConsultantEmailAddress
        {
            get => SendConsultantEmailAddress == "1";
            set => SendConsultantEmailAddress = value ? "1" : "0";
        }

        #endregion
    }
}
