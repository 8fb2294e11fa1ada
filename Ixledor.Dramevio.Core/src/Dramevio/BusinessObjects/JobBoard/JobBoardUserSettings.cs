/*
 * Per-user counterpart of JobBoardSettings: a JobBoards list serialized with one element per
 * board, and three interface properties that each find or create the entry of their type. Element
 * names come from the account-level setting constants, whose values are the same strings as the
 * user types' own Name constants. Reading any board property with no matching entry appends a new
 * empty one, which then appears in later XML output.
 */
using Ixledor.Common.Lib.Types;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    [Serializable]
    public class JobBoardUserSettings : XmlSerializable<JobBoardUserSettings>, IJobBoardUserSettings
    {
        public JobBoardUserSettings()
        {
            // Created up front because JobBoards is get-only. Deserialization adds items to this
            // list, and the lookups rely on it being non-null.
            _jobBoards = new List<BaseJobBoardUserSetting>();
        }
        private List<BaseJobBoardUserSetting> _jobBoards;

        [XmlArray("JobBoards")]
        [XmlArrayItem(typeof(JobBoardBroadbeanUserSetting), ElementName = JobBoardBroadbeanSetting.Name)]
        [XmlArrayItem(typeof(JobBoardIdibuUserSetting), ElementName = JobBoardIdibuSetting.Name)]
        [XmlArrayItem(typeof(JobBoardLogicMelonUserSetting), ElementName = JobBoardLogicMelonSetting.Name)]
        public List<BaseJobBoardUserSetting> JobBoards => _jobBoards;
        #region Explicit Implementation of IJobBoardUserSettings


        IJobBoardBroadbeanUserSetting IJobBoardUserSettings.Broadbean
        {
            get
            {
                // The exact-type check keeps the cast valid, and only the first matching entry is
                // ever returned.
                JobBoardBroadbeanUserSetting setting = (JobBoardBroadbeanUserSetting)_jobBoards.FirstOrDefault(
                    (jobBoard) => jobBoard.GetType() == typeof(JobBoardBroadbeanUserSetting));

                // On a miss, a fresh setting with all strings null is added, so its bool views
                // read false until they are written.
                if (setting == null)
                {
                    setting = new JobBoardBroadbeanUserSetting();
                    _jobBoards.Add(setting);
                }

                return setting;
            }
        }

        IJobBoardIdibuUserSetting IJobBoardUserSettings.Idibu
        {
            get
            {
                JobBoardIdibuUserSetting setting = (JobBoardIdibuUserSetting)_jobBoards.FirstOrDefault(
                    (jobBoard) => jobBoard.GetType() == typeof(JobBoardIdibuUserSetting));

                if (setting == null)
                {
                    setting = new JobBoardIdibuUserSetting();
                    _jobBoards.Add(setting);
                }

                return setting;
            }
        }

        IJobBoardLogicMelonUserSetting IJobBoardUserSettings.LogicMelon
        {
            get
            {
                JobBoardLogicMelonUserSetting setting = (JobBoardLogicMelonUserSetting)_jobBoards.FirstOrDefault(
                    (jobBoard) => jobBoard.GetType() == typeof(JobBoardLogicMelonUserSetting));

                if (setting == null)
                {
                    setting = new JobBoardLogicMelonUserSetting();
                    _jobBoards.Add(setting);
                }

                return setting;
            }
        }


        /// <summary>
        /// Forwards to the GetXml inherited from XmlSerializable, so callers holding only the
        /// interface can get the XML text.
        /// </summary>
        string IJobBoardUserSettings.GetXml(bool includeXmlDeclaration, bool includeXmlNamespace)
        {
            return GetXml(includeXmlDeclaration, includeXmlNamespace);
        }

        #endregion
    }
}
