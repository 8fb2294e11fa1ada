/*
 * A disposable application wrapper: it gives access to the open documents, the version and the
 * visibility, raises change and exit events, and quits with an optional save choice.
 */
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums;
using System;

namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces
{
	public interface IApplication : IDisposable
	{
		event System.EventHandler DocumentChanged;
		event System.EventHandler Exited;

		IDocuments Documents { get; }
		String Version { get; }
		Boolean Visible { get; set; }

		void Quit(WdSaveOptions? saveChanges = null);
	}
}
