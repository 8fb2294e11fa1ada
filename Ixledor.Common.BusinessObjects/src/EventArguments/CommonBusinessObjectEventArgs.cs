/*
 * Minimal event payload carrying a single common business object, which is assigned through Item
 * after construction.
 */
using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.BusinessObjects.EventArguments
{
	public class CommonBusinessObjectEventArgs : EventArgs
    {
		#region Properties
		public ICommonBusinessObject Item { get; set; }
		#endregion
	}
}
