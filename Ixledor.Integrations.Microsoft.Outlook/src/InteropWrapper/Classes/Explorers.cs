using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
	public class Explorers :BaseObjectEnumerable<IExplorer> , IExplorers
	{
		internal Explorers(dynamic comObject, IApplication application) :
			base((object)comObject, application)
		{
		}

		/// <summary>
		/// Fügt der Auflistung des Explorer-Objekts (Explorers) ein neues Explorer-Objekt (Explorer) hinzu.
		/// </summary>
		/// <param name="folder">Das anzuzeigende Standardordner</param>
		/// <param name="displayMode">die GUI-Darstellung</param>
		public IExplorer Add(IFolder folder, OlFolderDisplayMode displayMode = OlFolderDisplayMode.OlFolderDisplayNormal)
		{
			// The folder must be a Folder: another IFolder fails the cast, and null throws on
			// ComObject.
			var result = ComObject.Add(((Folder)folder).ComObject, (int)displayMode);
			// A null COM result is returned as null rather than wrapped.
			return result == null ? 
				null :
				new Explorer(result, Application);
		}
	}
}
