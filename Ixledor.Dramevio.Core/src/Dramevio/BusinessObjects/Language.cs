using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class Language : CommonBusinessObject, ILanguage
	{
		/// <summary>
		/// Name of the language
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Language type (Business or Support language)
		/// </summary>
		public LanguageType LanguageType { get; set; }

		/// <summary>
		/// Culture Name
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Is language enabled 
		/// </summary>
		public bool IsEnabled { get; set; }
	}
}
