/*
 * Abstract base holding an attached file's raw bytes and file name for new-record requests.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public abstract class CommonNewRecordSupplementaryData
    {
        public byte[] FileContent { get; set; }
        public string FileName { get; set; }
    }
}
