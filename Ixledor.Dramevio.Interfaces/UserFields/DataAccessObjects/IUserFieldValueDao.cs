using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects
{
    public interface IUserFieldValueDao : IBaseDataAccessObject<IUserFieldValueDto>
    {
            /// <summary>
        /// Table id is passed as the enum itself, so the procedure receives whatever the data proxy
        /// converts it to.
        /// </summary>
        ICollection<IUserFieldValueSelectDto> SelectForRecord(int? userId, DramevioTableId tableId, int recordId);
        /// <summary>
        /// Reuses the list procedure with only Id set, so the procedure must accept the other
        /// filters as absent; the first row returned is the result.
        /// </summary>
        IUserFieldValueSelectDto SelectFirst(int id);
        /// <summary>
        /// Same insert procedure as Insert, with three extra document parameters; the procedure
        /// must therefore accept them as optional when plain Insert omits them.
        /// </summary>
        int SuperInsert(IUserFieldValueDto dto, byte documentEncryptionVersion, byte documentCompressionVersion, string documentXmlData);

        /// <summary>
        /// The id lists are passed as single strings and parsed by the procedure, so their format
        /// is set there. Nullable user and table ids are passed through as they are.
        /// </summary>
        ICollection<IUserFieldValueSelectDto> Select(int? userId, int? tableId, string userFieldIdList, string recordIdList, bool mergeFieldOnly, bool includeAssociatedRecordName, bool requiresVerification);
}
}
