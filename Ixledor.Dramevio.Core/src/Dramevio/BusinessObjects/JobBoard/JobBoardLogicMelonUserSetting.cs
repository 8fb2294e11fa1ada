/*
 * LogicMelon per-user settings add only Name; JobBoardUserSettings maps this type to an XML
 * element named LogicMelon.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    public class JobBoardLogicMelonUserSetting : BaseJobBoardUserSetting, IJobBoardLogicMelonUserSetting
    {
        public const string Name = "LogicMelon";

        public JobBoardLogicMelonUserSetting()
        {

        }
    }
}
