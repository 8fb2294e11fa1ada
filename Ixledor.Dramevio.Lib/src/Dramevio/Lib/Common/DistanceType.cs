/*
 * Serializable distance units starting at 1, with Mile as an alias of Miles.
 */
using System;

namespace Ixledor.Dramevio.Lib.Common
{
	[Serializable]
	public enum DistanceType
	{
		Miles = 1,
		Kilometres = 2,
		Mile = Miles
	}
}
