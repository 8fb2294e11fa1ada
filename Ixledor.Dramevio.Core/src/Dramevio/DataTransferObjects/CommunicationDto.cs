/*
 * Describes a communication entry by method id, content, search text, name, description, extra
 * search text and dialling code.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunicationDto : CommonDataTransferObject, ICommunicationDto
    {
        #region Public Properties

        public int CommunicationMethodId { get; set; }
        public string Content { get; set; }
        public string SearchContent { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ExtraSearchContent { get; set; }
        public string DiallingCode { get; set; }
        /// <summary>
        /// Holds one link to insert with the communication, typed as the interface so any
        /// implementation fits.
        /// </summary>
        public ICommunicationLinkDto InsertSingleLink { get; set; }

        #endregion
    }
}
