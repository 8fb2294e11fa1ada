/*
 * LogicMelon account settings add only Name, which JobBoardSettings uses as this type's XML
 * element name.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    public class JobBoardLogicMelonSetting : BaseJobBoardSetting, IJobBoardLogicMelonSetting
    {
        public const string Name = "LogicMelon";

        public JobBoardLogicMelonSetting()
        {

        }
    }
}
