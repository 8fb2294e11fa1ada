/*
 * Maps Communication rows to and from the database by building named DataParameter lists and
 * handing them, with a routine name, to the Execute helpers inherited from BaseDataAccessObject.
 * SelectFirst, Select, SelectByContent and SelectByTableIdRecordId all target
 * ip_CommunicationSelect and differ only in which parameters they send. SelectFirstOrDefault uses
 * its own routine, keyed by table, record and method type. Insert sends the communication's own
 * fields plus an optional first link and writes the new id back onto the passed DTO, while Update
 * and Delete send only Communication columns keyed by Id.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class CommunicationDao
        : BaseDataAccessObject<ICommunicationDto, CommunicationDto>
        , ICommunicationDao
    {
        /// <summary>
        /// The proxy defaults to null and is passed unchanged to the base constructor, so how a
        /// missing proxy is handled is up to the base class.
        /// </summary>
        public CommunicationDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }

        /// <summary>
        /// Returns the first Communication based on the given params
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ICommunicationSelectDto SelectFirst(int id)
        {
            // Only Id is sent, so the other filters the shared select routine accepts are left out
            // of the list rather than passed as null, as Select does.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
            };

            // ExecuteFirst yields a single CommunicationSelectDto typed as its interface, where
            // Select gets a collection from the same routine name.
            return ExecuteFirst<ICommunicationSelectDto, CommunicationSelectDto>("ip_CommunicationSelect", parameters);
        }

        /// <summary>
        /// Returns a collection of Communication's based on the given params
        /// </summary>
        /// <returns></returns>
        public ICollection<ICommunicationSelectDto> Select(
            int? tableId = null,
            int? recordId = null,
            byte? recordType = null,
            int? systemType = null,
            string searchContentList = null,
            string tableIdRecordIdList = null)
        {
            // All six filters are always sent, with unset arguments passed as null values; for
            // example Select(tableId: 5) sends TableId 5 and nulls for the other five.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("RecordType", recordType),
                new DataParameter("SystemType", systemType),
                new DataParameter("SearchContentList", searchContentList),
                new DataParameter("TableIdRecordIdList", tableIdRecordIdList)
            };

            return Execute<ICommunicationSelectDto, CommunicationSelectDto>("ip_CommunicationSelect", parameters);
        }

        /// <summary>
        /// Narrower form of Select that sends only SearchContentList, so the remaining filters of
        /// ip_CommunicationSelect are not in the parameter list at all.
        /// </summary>
        public ICollection<ICommunicationSelectDto> SelectByContent(string searchContentList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchContentList", searchContentList),
            };

            return Execute<ICommunicationSelectDto, CommunicationSelectDto>("ip_CommunicationSelect", parameters);
        }

        /// <summary>
        /// Same pattern as SelectByContent, sending only the TableIdRecordIdList string as given;
        /// its format isn't checked here.
        /// </summary>
        public ICollection<ICommunicationSelectDto> SelectByTableIdRecordId(string tableIdRecordIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableIdRecordIdList", tableIdRecordIdList),
            };

            return Execute<ICommunicationSelectDto, CommunicationSelectDto>("ip_CommunicationSelect", parameters);
        }

        /// <summary>
        /// Only inserts one Communication.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Insert(ICommunicationDto dto)
        {
            // The null-conditional reads let InsertSingleLink be null, in which case TableId,
            // RecordId, IsDefaultBaseType, DisplayOrder, Extension and IsDefaultSms are all sent
            // as null and only the communication fields carry values.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("CommunicationMethodId", dto.CommunicationMethodId),
                new DataParameter("Content", dto.Content),
                new DataParameter("SearchContent", dto.SearchContent),
                new DataParameter("ExtraSearchContent", dto.ExtraSearchContent),
                new DataParameter("Name", dto.Name),
                new DataParameter("Description", dto.Description),
                new DataParameter("DiallingCode", dto.DiallingCode),
                new DataParameter("TableId", dto.InsertSingleLink?.TableId),
                new DataParameter("RecordId", dto.InsertSingleLink?.RecordId),
                new DataParameter("IsDefaultBaseType", dto.InsertSingleLink?.IsDefaultBaseType),
                new DataParameter("DisplayOrder", dto.InsertSingleLink?.DisplayOrder),
                new DataParameter("Extension", dto.InsertSingleLink?.Extension),
                new DataParameter("IsDefaultSms", dto.InsertSingleLink?.IsDefaultSms),
            };
            // The scalar result is written to dto.Id before the check, so the caller's DTO holds
            // whatever came back even when the insert reports failure; a result of 0 leaves dto.Id
            // at 0 and returns false.
            dto.Id = ExecuteScalar<int>("ip_CommunicationInsert", parameters);
            return dto.Id > 0;
        }

        /// <summary>
        /// Only updates record in the Communication table.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Update(ICommunicationDto dto)
        {
            // DiallingCode and the InsertSingleLink values are not sent, so they can't be changed
            // through this method.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("CommunicationMethodId", dto.CommunicationMethodId),
                new DataParameter("Content", dto.Content),
                new DataParameter("SearchContent", dto.SearchContent),
                new DataParameter("ExtraSearchContent", dto.ExtraSearchContent),
                new DataParameter("Name", dto.Name),
                new DataParameter("Description", dto.Description),
            };

            return ExecuteNonQuery("ip_CommunicationUpdate", parameters);
        }

        /// <summary>
        /// Only deletes record in the Communication table.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public override bool Delete(ICommunicationDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            // Only dto.Id is sent; every other field on the DTO is ignored.
            return ExecuteNonQuery("ip_CommunicationDelete", parameters);
        }

        /// <summary>
        /// Returns the Communication Selected for a record based on the given params
        /// </summary>
        public ICommunicationSelectDto SelectFirstOrDefault(int tableId, int recordId, int methodType)
        {
            // Unlike Select, all three keys are non-nullable ints that are always sent, and the
            // call goes to its own routine with a MethodType key that Select doesn't send.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId),
                new DataParameter("RecordId", recordId),
                new DataParameter("MethodType", methodType),
            };

            return ExecuteFirst<ICommunicationSelectDto, CommunicationSelectDto>("ip_CommunicationForRecordDefaultSelect", parameters);
        }
    }
}
