/*
 * Pairs a SQL login name with a user name as two independent strings; no mapping logic lives in
 * the class.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class SqlUserLoginSelectDto : CommonDataTransferObject, ISqlUserLoginSelectDto
    {
        public string LoginName { get; set; }

        public string UserName { get; set; }
    }
}
