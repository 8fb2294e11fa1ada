namespace Ixledor.Dramevio.Lib.DocumentTemplates
{
	public enum DocumentTemplateType
	{
		None = 0,
		FileText = 1,
		ReportText = 2
	}
}
