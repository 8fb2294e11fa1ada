/*
 * Four directions with implicit values, from Up (0) to Right (3).
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum Direction
	{
		Up = 0,
		Down,
		Left,
		Right
	}
}
