/*
 * Idibu per-user settings add only Name; JobBoardUserSettings maps this type to an XML element
 * named Idibu.
 */
using System.Xml.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    public class JobBoardIdibuUserSetting : BaseJobBoardUserSetting, IJobBoardIdibuUserSetting
    {
        public const string Name = "Idibu";

        public JobBoardIdibuUserSetting()
        {

        }

    }
}
