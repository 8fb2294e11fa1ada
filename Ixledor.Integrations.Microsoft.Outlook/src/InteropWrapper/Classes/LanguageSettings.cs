/*
 * Exposes language settings by forwarding each read straight to the dynamic COM object that the
 * base class holds.
 */
using System.ComponentModel;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

// ReSharper disable All

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
	[DesignerCategory("Code")]
	public class LanguageSettings : BaseObject, ILanguageSettings
	{
		internal LanguageSettings(dynamic comObject, IApplication application) : base ((object)comObject, application)
		{
		}

		public bool LanguagePreferredForEditing => ComObject.LanguagePreferredForEditing;

		/// <summary>
		/// The enum is passed to the COM `LanguageID` member, and the dynamic result is converted
		/// to int on return.
		/// </summary>
		public int GetLanguageId(MsoAppLanguageId msoAppLanguageId) => ComObject.LanguageID(msoAppLanguageId);
	}
}
