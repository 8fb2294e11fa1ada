/*
 * Parser kinds start at 1, so a default zero names no parser.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CvParserType
	{
		Daxtra = 1,
		BurningGlass = 2
	}
}
