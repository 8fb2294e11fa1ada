/*
 * SQL Server data types, each with an explicit value from None at 0 to SysName at 32, so
 * reordering lines keeps every number. TimeStamp and RowVersion are separate values, 15 and 16.
 */
namespace Ixledor.Common.Lib.Enums.MicrosoftSqlServerObjects
{
  public enum MicrosoftSqlServerDataType
  {
    None = 0,
    TinyInt = 1,
    SmallInt = 2,
    Int = 3,
    Char = 4,
    VarChar = 5,
    Decimal = 6,
    Float = 7,
    DateTime = 8,
    SmallDateTime = 9,
    Binary = 10,
    UniqueIdentifier = 11,
    Money = 12,
    Bit = 13,
    Text = 14,
    TimeStamp = 15,
    RowVersion = 16,
    NVarChar = 17,
    NText = 18,
    NChar = 19,
    BigInt = 20,
    Image = 21,
    VarBinary = 22,
    Xml = 23,
    DateTime2 = 24,
    Date = 25,
    Time = 26,
    Geography = 27,
    Real = 28,
    Variant = 29,
    Numeric = 30,
    SmallMoney = 31,
    SysName = 32
  }
}
