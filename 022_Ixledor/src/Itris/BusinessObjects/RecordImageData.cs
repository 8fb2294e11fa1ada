using Ixledor.Common.Lib.Attributes;
using Ixledor.Itris.DataTransferObjects;
using Ixledor.Itris.Interfaces.Common.DataTransferObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
  /// <summary>
  /// Carries what is needed to show one record's image under its permission group.
  /// </summary>
  public class RecordImageData : IRecordImageData
  {
    public int SourceRecordId { get; set; }

    [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
    public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

    public ItrisTableId TableId { get; set; }
  }
}
