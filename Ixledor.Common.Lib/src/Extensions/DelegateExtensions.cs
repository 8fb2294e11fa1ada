/*
 * Declares a delegate that takes a target and an argument array and returns an object.
 */
using System;

namespace Ixledor.Common.Lib.Extensions
{
	public delegate object LateBoundMethod(object target, Object[] arguments);
}
