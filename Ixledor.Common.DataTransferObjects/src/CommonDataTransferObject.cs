/*
 * Abstract base of plain settable properties for transfer objects: an integer Id, optional
 * creator, modifier and integration ids, creation and modification times, a status byte and user
 * names, with no logic.
 */
using System;

namespace Ixledor.Common.DataTransferObjects
{
    public abstract class CommonDataTransferObject : Interfaces.DataTransferObjects.ICommonDataTransferObject
    {  
        /// <summary>
        /// Id is not nullable, so an object whose Id was never set reports 0.
        /// </summary>
        public Int32 Id { get; set; }
        public Int32? CreatedUserId { get; set; }
        public Int32? ApiIntegrationId { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public DateTimeOffset? CreatedDateTimeOffset { get; set; }
        public Int32? ModifiedUserId { get; set; }
        public DateTime? ModifiedDateTime { get; set; }
        public DateTimeOffset? ModifiedDateTimeOffset { get; set; }
        public Byte RecordStatus { get; set; }

        public String CreatedUserFirstName { get; set; }
        public String CreatedUserLastName { get; set; }
        public String ModifiedUserFirstName { get; set; }
        public String ModifiedUserLastName { get; set; }
    }
}
