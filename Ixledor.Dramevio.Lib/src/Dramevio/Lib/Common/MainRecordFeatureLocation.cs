namespace Ixledor.Dramevio.Lib.Common
{
	public enum MainRecordFeatureLocation
	{
		TopLeft = 0,
		TopRight = 1,
		BottomLeft = 2,
		BottomRight = 3,
		Main = 4
	}
}
