/*
 * Holds a user's commission rate and starting value from a start date, together with the user's
 * first and last names.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class UserCommissionRate: CommonBusinessObject, IUserCommissionRate
	{
		public int UserId { get; set; }
		public DateTime StartDate { get; set; }
		public decimal CommissionRate { get; set; }
		public decimal CommissionStartValue { get; set; }
		public string UserFirstName { get; set; }
		public string UserLastName { get; set; }
		/// <summary>
		/// Built from the two name parts by PersonNameHelper on every read; it has no setter and is
		/// not stored.
		/// </summary>
		public string UserName { get { return PersonNameHelper.FullName(UserFirstName, UserLastName); } }
	}
}
