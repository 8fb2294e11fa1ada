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
        /// <summary>
        /// Gets or sets whether the Protected Characteristics search should be disabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if Protected Characteristics search should be disabled; otherwise, <c>false</c>.
        /// </value>
        bool DisableProtectedCharacteristicsSearch { get; set; }
        /// <summary>
        /// Gets a value indicating whether [enable profession start date].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable profession start date]; otherwise, <c>false</c>.
        /// </value>
        bool EnableProfessionStartDate { get; set; }
}
}
