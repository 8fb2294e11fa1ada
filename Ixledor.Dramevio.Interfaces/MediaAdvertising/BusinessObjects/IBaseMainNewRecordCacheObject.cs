using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects
{
    /// <summary>
    /// What a main-record super manager has still to save of a new record, kept so that an
    /// interrupted save can be resumed: each item is added before the save and marked completed,
    /// with the id the database gave it, once it is saved.
    /// </summary>
    public interface IBaseMainNewRecordCacheObject : IBaseRecordSaveCacheObject
    {
        string ImageFilePath { get; set; }
        int ImageDocumentCategoryId { get; set; }
        string ImageDocumentName { get; set; }
        byte[] RecordImageBytes { get; set; }
        DramevioTableId ImageTableId { get; set; }
        int ImageRecordId { get; set; }
        void AddAddress(IAddress address);
        void AddAddressLink(IAddressLink addressLink);
        void AddCommunication(ICommunication communication);
        void AddCommunicationLink(ICommunicationLink communicationLink);
        void AddCustomFieldValue(IUserFieldValue userFieldValue);
        void AddJobFunctionLink(IApplicantTypeLink jobFunctionLink);
        void AddKeywordRecordLink(IKeywordRecordLink keywordRecordLink);
        void AddRecordGroupLink(IRecordGroupLink recordGroupLink);
        void AddRecordOwner(IRecordOwner recordOwner);
        void AddRecordSource(IRecordSource recordSource);
        void UpdateAddressIdForLink(int id, int newId);
        void UpdateAddressAsCompleted(int id, int newId);
        void UpdateAddressLinkAsCompleted(int id, int newId);
        void UpdateCommunicationAsCompleted(int id, int newId);
        void UpdateCommunicationLinkAsCompleted(int id, int newId);
        void UpdateCustomFieldValueAsCompleted(int id, int newId);
        void UpdateKeywordLinkAsCompleted(int id, int newId);
        void UpdateRecordGroupLinkAsCompleted(int id, int newId);
        void UpdateRecordOwnerAsCompleted(int id, int newId);
        void UpdateRecordSourceAsComplete(int id, int newId);
    }
}
