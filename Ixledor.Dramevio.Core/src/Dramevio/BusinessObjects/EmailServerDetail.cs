/*
 * Bundles mail server connection values and sender details in one object; both ids may be null.
 */
using System;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class EmailServerDetail : IEmailServerDetail
	{
		public Nullable<int> EmailServerId { get; set; }
		public Nullable<int> EmailServerCredentialId { get; set; }
		public string Host { get; set; }
		public int Port { get; set; }
		public string EmailAddress { get; set; }
		public string DisplayName { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public bool EnableSsl { get; set; }
		/// <summary>
		/// True whenever EmailServerId has a value; Host, Port and credentials are not checked.
		/// </summary>
		public bool IsConfigured
		{
			get { return EmailServerId.HasValue; }
		}
	}
}
