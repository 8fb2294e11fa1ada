/*
 * Gives each manager mode an explicit number from 1 to 27, so a stored or compared value keeps its
 * meaning when members are added.
 */
namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// Starts at 1, so 0 is not a valid mode.
  /// </summary>
  public enum ManagerOptionMode
  {
    Transient = 1,
    Persistent = 2,
    PersistentWithMessages = 3,
    Standalone = 4,
    LazyLoading = 5,
    Select = 6,
    Connection = 7,
    Query = 8,
    Transaction = 9,
    SelectManager = 10,
    Read = 11,
    SpecialData = 12,
    Normal = 13,
    UseMemory = 14,
    Silent = 15,
    SelectOnly = 16,
    AllowEditing = 17,
    WriteThrough = 18,
    ReadOnly = 19,
    CreateUpdateDelete = 20,
    ContainWorkspaces = 21,
    NewRecord = 22,
    LoadAll = 23,
    FullTrusted = 24,
    Login = 25,
    PropertiesOnly = 26,
    Default = 27,
    /// <summary>
    /// ContentOnly, ContentList and ContentManagerMessage are second names for Transient,
    /// Persistent and PersistentWithMessages, and share their numbers 1, 2 and 3.
    /// </summary>
    ContentOnly = Transient,
    ContentList = Persistent,
    ContentManagerMessage = PersistentWithMessages
  }
}
