/*
 * Error codes with explicit values: General is 0, the data-client codes run from 1000 to 1300, and
 * JsonReaderException is 1500.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum IxledorExceptionCode
  {
    General = 0,
    SqlDataClientGeneral = 1000,
    SqlDataClientCorrectable = 1100,
    SqlDataClientConnectionLoginFailed = 1101,
    SqlDataClientConstraintViolation = 1110,
    SqlDataClientInsertNullIntoNotNull = 1111,
    SqlDataClientForeignKeyReference = 1112,
    SqlDataClientSystemAdmin = 1200,
    SqlDataClientSystemFatal = 1300,
    JsonReaderException = 1500
  }
}
