/*
 * Holds per-user Broadbean settings: a password plus search and admin permission flags on top of
 * the inherited UserName. The flags are kept as strings so they serialize as plain XML text, and
 * the explicit interface maps them to bools.
 */
using System;
using System.Xml.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    [Serializable]
    public class JobBoardBroadbeanUserSetting : BaseJobBoardUserSetting, IJobBoardBroadbeanUserSetting
    {
        

        public const string Name = "Broadbean";

        public JobBoardBroadbeanUserSetting()
        {

        }

        [XmlElement("Password")]
        public string Password { get; set; }


        [XmlElement("CanUseSearch")]
        public string CanUseSearch { get; set; }

        [XmlElement("CanUseAdmin")]
        public string CanUseAdmin { get; set; }

        #region Explicit Implementation of IJobBoardBroadbeanUserSetting

        string IJobBoardBroadbeanUserSetting.Password
        {
            get => Password;
            set => Password = value;
        }

        /// <summary>
        /// Reads true only for the exact string "1", so an unset (null) value means false.
        /// Assigning stores "1" or "0".
        /// </summary>
        bool IJobBoardBroadbeanUserSetting.CanUseSearch
        {
            get => CanUseSearch == "1";
            set => CanUseSearch = value ? "1" : "0";
        }

        bool IJobBoardBroadbeanUserSetting.CanUseAdmin
        {
            get => CanUseAdmin == "1";
            set => CanUseAdmin = value ? "1" : "0";
        }

        #endregion
    }
}
