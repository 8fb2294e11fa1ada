/*
 * Wraps a dynamic COM object and its owning application in the shared entry-item base, adding no
 * members.
 */
using System.ComponentModel;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

// ReSharper disable All

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
	[DesignerCategory("Code")]
	public class JournalItem : BaseObjectEntryItem , IJournalItem
	{
		/// <summary>
		/// The cast is needed because C# cannot dynamically dispatch a base constructor call in an
		/// initializer.
		/// </summary>
		internal JournalItem(dynamic comObject, IApplication application) : base ((object)comObject, application)
		{
		}
	}
}
