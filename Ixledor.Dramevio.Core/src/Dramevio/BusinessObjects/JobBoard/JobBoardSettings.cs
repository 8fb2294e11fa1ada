/*
 * Keeps the account-wide settings for the three job boards in one list, serialized as a JobBoards
 * array. Each entry is written under the element name of its concrete type. The interface exposes
 * one property per board, and each looks up the entry of that exact type. If none exists, it
 * creates and appends an empty one, so simply reading a property changes the list and the new
 * entry appears in the next XML output. GetXml passes through to the inherited method.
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
    public class JobBoardSettings : XmlSerializable<JobBoardSettings>, IJobBoardSettings
    {
        public JobBoardSettings()
        {
            // The list is created here because JobBoards has no setter. The XML serializer fills
            // this existing list when reading, and the lookups below never see null.
            _jobBoards = new List<BaseJobBoardSetting>();
        }

        private List<BaseJobBoardSetting> _jobBoards;
        
        [XmlArray("JobBoards")]
        [XmlArrayItem(typeof(JobBoardBroadbeanSetting), ElementName = JobBoardBroadbeanSetting.Name)]
        [XmlArrayItem(typeof(JobBoardIdibuSetting), ElementName = JobBoardIdibuSetting.Name)]
        [XmlArrayItem(typeof(JobBoardLogicMelonSetting), ElementName = JobBoardLogicMelonSetting.Name)]
        public List<BaseJobBoardSetting> JobBoards => _jobBoards;

        #region Explicit Implementation of IJobBoardSettings
        IJobBoardBroadbeanSetting IJobBoardSettings.Broadbean
        {
            get
            {
                // GetType equality matches the exact class only, and FirstOrDefault takes the
                // first match. If the XML held two Broadbean entries, the second is never reached.
                JobBoardBroadbeanSetting setting = (JobBoardBroadbeanSetting)_jobBoards.FirstOrDefault(
                    (jobBoard) => jobBoard.GetType() == typeof(JobBoardBroadbeanSetting));

                // On a miss, the new empty setting is added to the list before it is returned.
                // Later reads then find it instead of creating another.
                if (setting == null)
                {
                    setting = new JobBoardBroadbeanSetting();
                    _jobBoards.Add(setting);
                }

                return setting;
            }
        }

        IJobBoardIdibuSetting IJobBoardSettings.Idibu
        {
            get
            {
                JobBoardIdibuSetting setting = (JobBoardIdibuSetting)_jobBoards.FirstOrDefault(
                    (jobBoard) => jobBoard.GetType() == typeof(JobBoardIdibuSetting));

                if (setting == null)
                {
                    setting = new JobBoardIdibuSetting();
                    _jobBoards.Add(setting);
                }

                return setting;
            }
        }

        IJobBoardLogicMelonSetting IJobBoardSettings.LogicMelon
        {
            get
            {
                JobBoardLogicMelonSetting setting = (JobBoardLogicMelonSetting)_jobBoards.FirstOrDefault(
                    (jobBoard) => jobBoard.GetType() == typeof(JobBoardLogicMelonSetting));

                if (setting == null)
                {
                    setting = new JobBoardLogicMelonSetting();
                    _jobBoards.Add(setting);
                }

                return setting;
            }
        }
        /// <summary>
        /// Forwards to the GetXml inherited from XmlSerializable, so callers holding only the
        /// interface can still get the XML text.
        /// </summary>
        string IJobBoardSettings.GetXml(bool includeXmlDeclaration, bool includeXmlNamespace)
        {
            return GetXml(includeXmlDeclaration, includeXmlNamespace);
        }

        #endregion
    }
}
