namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents the table record for DBTABLEID_JobTemplateRecordLink
  /// </summary>
  public class JobTemplateRecordLinkSelectDto : JobTemplateRecordLinkDto, IJobTemplateRecordLinkSelectDto
  {
  }
}
