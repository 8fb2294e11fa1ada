/*
 * Event payload for a business-object action. It carries the item and action given to the
 * constructor, an optional previous item, and a cancel flag that handlers can set.
 */
using System;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.EventArguments
{
	public class BusinessObjectEventArgs<TInterface> : EventArgs where TInterface : class
    {
		#region Constructor
		public BusinessObjectEventArgs(TInterface item, BusinessObjectEvent action)
		{
			Item = item;
			Action = action;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The constructor does not set this, so it stays null unless the code raising the event
		/// assigns it.
		/// </summary>
		public TInterface PreviousItem { get; set; }

		public TInterface Item { get; set; }

		public BusinessObjectEvent Action { get; set; }

		public bool IsCancelled {get; set;}
		#endregion
	}
}
