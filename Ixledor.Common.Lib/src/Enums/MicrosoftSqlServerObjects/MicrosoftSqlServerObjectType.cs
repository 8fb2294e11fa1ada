/*
 * SQL Server object kinds with explicit values from Column at 1 to Assembly at 16; no member is 0,
 * the default.
 */
namespace Ixledor.Common.Lib.Enums.MicrosoftSqlServerObjects
{
  public enum MicrosoftSqlServerObjectType
  {
    Column = 1,
    Table = 2,
    PrimaryKeyConstraint = 3,
    ForeignKeyConstraint = 4,
    UniqueConstraint = 5,
    DefaultConstraint = 6,
    Index = 7,
    FullTextIndex = 8,
    View = 9,
    Function = 10,
    StoredProcedure = 11,
    Rule = 12,
    Synonym = 13,
    Trigger = 14,
    UserDefinedType = 15,
    Assembly = 16,
  }
}
