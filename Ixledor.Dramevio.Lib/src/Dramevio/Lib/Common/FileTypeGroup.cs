namespace Ixledor.Dramevio.Lib.Common
{
    public enum FileTypeGroup
    {
        /// <summary>
        /// All is 0, so an unset group reads as All.
        /// </summary>
        All = 0,
        Image = 1,
        Document = 2,
		CvDocument = 3,
		Anthem = 4
	}
}
