namespace Ixledor.Dramevio.Lib.Common
{
	public enum ParentRecordAssignmentResult
	{
		Success = 0
	}
}
