using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

#region Using Directives


#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
	/// <summary>
	///   Represents a Outlook task.
	/// </summary>
	public class OutlookTask : BaseOutlookObject, IOutlookTask
	{
	}
}
