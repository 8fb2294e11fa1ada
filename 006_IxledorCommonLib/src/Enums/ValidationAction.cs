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
    Delete = 4,
    Goto = 8,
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
