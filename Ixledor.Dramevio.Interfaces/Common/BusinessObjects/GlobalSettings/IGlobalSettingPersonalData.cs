using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingPersonalData : IBasePropertyChangedObject
    {
            /// <summary>
        /// Gets or sets a value indicating whether [disable birth date year].
        /// </summary>
        /// <value>
        /// <c>true</c> if [disable birth date year]; otherwise, <c>false</c>.
        /// </value>
        bool DisableBirthDateYear { get; set; }
}
}
