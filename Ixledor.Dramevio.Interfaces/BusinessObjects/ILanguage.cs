using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface ILanguage : ICommonBusinessObject
    {
            /// <summary>
        /// Name of the language
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Language type (Business or Support language)
        /// </summary>
        LanguageType LanguageType { get; set; }
        /// <summary>
        /// Culture Name
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Is language enabled
        /// </summary>
        bool IsEnabled { get; set; }
}
}
