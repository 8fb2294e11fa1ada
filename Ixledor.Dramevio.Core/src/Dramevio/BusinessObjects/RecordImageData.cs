/*
 * Pairs a source record id and its table with an image permission group, whose DataAdaptor
 * attribute names RecordImageDtoConvertible as the DTO type used for conversion.
 */
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class RecordImageData : IRecordImageData
  {
    public int SourceRecordId { get; set; }

    [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
    public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

    public DramevioTableId TableId { get; set; }
  }
}
