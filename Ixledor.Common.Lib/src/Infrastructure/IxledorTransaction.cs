/*
 * Exposes the ambient System.Transactions transaction of the current context.
 */
using System.Transactions;

namespace Ixledor.Common.Lib.Infrastructure
{
	public static class IxledorTransaction
	{
		public static Transaction Current => Transaction.Current;
	}
}
