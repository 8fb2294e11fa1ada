namespace Ixledor.Dramevio.Lib.RecordOwners {
    /// <summary>
    /// The type of record that a RecordOwner record is against.
    /// </summary>
    public enum RecordOwnerRecordType : byte {
        /// <summary>
        /// Zero is Undefined; Owner, Fao and Watcher are 1 to 3 and are stored.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Main ownership record.
        /// </summary>
        Owner = 1,
        /// <summary>
        /// FAO record.
        /// </summary>
        Fao = 2,
        /// <summary>
        /// Watcher record.
        /// </summary>
        Watcher = 3
    }
}
