namespace Ixledor.Itris.DataTransferObjects
{
  using Ixledor.Itris.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents the table record for DBTABLEID_JobTemplateRecordLink
  /// </summary>
  public class JobTemplateRecordLinkSelectDto : JobTemplateRecordLinkDto, IJobTemplateRecordLinkSelectDto
  {
  }
}
