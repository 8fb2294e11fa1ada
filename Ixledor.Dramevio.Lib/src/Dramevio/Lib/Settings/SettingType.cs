namespace Ixledor.Dramevio.Lib.Settings
{
    /// <summary>
    /// The types of setting as described in the Type field on the Setting table.
    /// </summary>
    public enum SettingType : byte
    {
        /// <summary>
        /// Matches the Type field on the Setting table, so values must not change.
        /// </summary>
        None = 0,
        Global = 1,
        User = 2,
        Agent = 3,
        MandatoryFields = 4,
        /// <summary>
        /// Each member names the enum that gives the setting ids of that type.
        /// </summary>
        Integration = 5,
        MandatoryFieldSetting = MandatoryFields,
        Staff = 6
    }
}
