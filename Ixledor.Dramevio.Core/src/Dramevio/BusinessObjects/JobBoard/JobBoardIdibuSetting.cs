/*
 * Idibu account settings add only Name, which JobBoardSettings uses as this type's XML element
 * name.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard;
using System.Xml.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.JobBoard
{
    public class JobBoardIdibuSetting : BaseJobBoardSetting, IJobBoardIdibuSetting
    {
        public const string Name = "Idibu";

        public JobBoardIdibuSetting()
        {

        }
    }
}
