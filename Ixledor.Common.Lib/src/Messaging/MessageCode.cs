/*
 * Message codes with explicit values grouped by range: 11xx for database, credential, transaction
 * and validation failures, 12xx for missing files, and 13xx for network and data handling errors;
 * None is zero.
 */
namespace Ixledor.Common.Lib.Messaging
{
    public enum MessageCode
    {
        None = 0,
        TestError = 1,
        /// <summary>
        /// Values are fixed, so adding members does not shift any existing code.
        /// </summary>
        DataBaseObjectNotFound = 1101,
        DataBaseRetrieveFailed = 1102,
        DataBaseInsertFailed = 1103,
        DataBaseUpdateFailed = 1104,
        DataBaseDeleteFailed = 1105,
        DataBaseMultipleOperationFailed = 1106,
        WrongCredentialSupplied = 1107,
        TransactionFailed = 1108,
        Validation = 1109,
        FileNotFound = 1201,
        NetWorkError = 1301,
        DataActionError = 1302,
        TransactionTimeout = 1303,
        DataValidationFailed = 1304,
        RetrieveListError = 1305
    }
}
