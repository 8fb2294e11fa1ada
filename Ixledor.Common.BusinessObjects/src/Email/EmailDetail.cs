/*
 * Plain data holder for an email's priority, subject and body, exposed through IEmailDetail with
 * no logic of its own.
 */
using Ixledor.Common.Interfaces.BusinessObjects.Email;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Email
{
	public class EmailDetail : IEmailDetail
	{
		#region Properties
		public Priority Priority { get; set; }

		public string Subject { get; set; }

		public string Body { get; set; }
		#endregion
	}
}
