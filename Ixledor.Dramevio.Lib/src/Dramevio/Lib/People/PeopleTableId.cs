namespace Ixledor.Dramevio.Lib.People {
    /// <summary>
    /// Defines the actual values if the people tables, keep in sync with tbl.Type.
    /// </summary>
    public enum PeopleTableId {
        /// <summary>
        /// Values match the stored table type ids, so 2 and 4 to 29 are not free to use.
        /// </summary>
        Undefined = 0,
        Applicant = 1,
        CompanyContact = 3,
        User = 30
    }
}
