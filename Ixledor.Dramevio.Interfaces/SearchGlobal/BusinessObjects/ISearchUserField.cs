using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchUserField
    {
        IUserField UserField { get; set; }

        int UserFieldId { get; set; }

        SearchValueOption Option { get; set; }

        SearchAttachmentOption AttachmentOption { get; set; }

        string LowerValue { get; set; }

        string UpperValue { get; set; }

        string EndLowerValue { get; set; }

        string EndUpperValue { get; set; }

        int RecordCount { get; set; }
    }
}
