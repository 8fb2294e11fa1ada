/*
 * Extends Credential with a mail account address and a mail profile name, both serialised as data
 * members.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Runtime.Serialization;


namespace Ixledor.Common.BusinessObjects
{
	[DataContract]
	public class OutlookAddinCredential : Credential, IOutlookAddinCredential
	{
		[DataMember(Name = "MailAccountAddress")]
		public string MailAccountAddress { get; set; }

		[DataMember(Name = "MailProfileName")]
		public string MailProfileName { get; set; }
	}
}
