/*
 * Stores one login for an email server: the server it belongs to, an optional user, sender address
 * and display name, and account details. It holds values only and runs no logic.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class EmailServerCredential : CommonBusinessObject, IEmailServerCredential
	{
		public int EmailServerId { get; set; }
		/// <summary>
		/// Nullable, so a credential can exist with no user set.
		/// </summary>
		public Nullable<int> UserId { get; set; }
		public bool IsDefault { get; set; }
		public string DisplayName { get; set; }
		public string EmailAddress { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string Domain { get; set; }
	}
}
