namespace Ixledor.Dramevio.Enums
{
    /// <summary>
    /// Standard list of commands relating to compliance.
    /// </summary>
    public enum ComplianceCommand
    {
        /// <summary>
        /// The delete group number command.
        /// </summary>
        DeleteGroupNumber,

        /// <summary>
        /// The add group number command.
        /// </summary>
        AddGroupNumber,

        /// <summary>
        /// The apply from template command.
        /// </summary>
        ApplyFromTemplate,
    }
}
