/*
 * Record card contract exposing table id, image permission group and load state; SetItem takes an
 * item plus an optional record id.
 */
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    public interface IBaseRecordCardViewModel
    {
        RecordImagePermissionGroup RecordImagePermissionGroup { get; }

        DramevioTableId TableId { get; }

        int RecordId { get; set; }

        bool IsLoaded { get; }

        void SetItem(object item, int? recordId = null);
    }
}
