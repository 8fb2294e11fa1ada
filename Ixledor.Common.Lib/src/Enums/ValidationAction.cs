namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// All applies validation to both Insert and Update.
  /// </summary>
  [System.Flags]
  public enum ValidationAction
  {
    None,
    Insert,
    Update,
    All,
    // Saves validate inserts and updates alone (BaseDataValidator compares the value with Insert,
    // Update and All), so Delete and Goto add nothing to a rule they are combined with.
    Delete = None,
    Goto = None,
    Create = Insert,
    Add = Insert,
    CreateOnly = Insert,
    Modify = Update,
    Save = All,
    ValidateBoth = All,
    Both = All,
    AddUpdate = All,
    InsertAndUpdate = All,
    IgnoreCaseUpdateOnly = All,
    DatabaseOnly = All
  }
}
