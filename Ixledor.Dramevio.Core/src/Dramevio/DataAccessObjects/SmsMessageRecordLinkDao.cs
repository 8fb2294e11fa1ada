/*
 * Maps SMS message-recipient link records and conversation queries onto named database procedures.
 * Each method builds a list of named DataParameter values from its arguments and passes it, with a
 * procedure name, to an inherited Execute, ExecuteNonQuery or ExecuteScalar helper. The class
 * keeps no state of its own beyond the proxy handed to the base constructor. Queries return
 * collections of select DTOs, and writes return the helper's bool. Insert is the exception: it
 * stores the scalar result on the DTO's Id.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using System.Collections.Generic;
using System.Data;
using Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>
	/// The two generic arguments pair the DTO interface with its concrete type, and the three
	/// overrides at the end supply the base class's Insert, Update and Delete.
	/// </summary>
	public class SmsMessageRecordLinkDao : BaseDataAccessObject<ISmsMessageRecordLinkDto, SmsMessageRecordLinkDto>, ISmsMessageRecordLinkDao
	{
		#region Constructors

		/// <summary>
		/// The optional proxy goes straight to the base constructor, so leaving it out hands null
		/// to whatever the base does with it.
		/// </summary>
		public SmsMessageRecordLinkDao(IDataProxy dataProxy = null)
			: base(dataProxy)
		{
		}

		#endregion

		#region Select

		public ICollection<ISmsMessageRecordLinkSelectDto> Select(int id)
		{
			IList<IDataParameter> parameters = new List<IDataParameter> { new DataParameter("Id", id) };

			// The second type argument names the concrete class used for each returned row.
			// Callers see the rows only through the interface in the first argument.
			return Execute<ISmsMessageRecordLinkSelectDto, SmsMessageRecordLinkSelectDto>("ip_SmsMessageRecordLinkSelect", parameters);
		}

		#endregion

		#region Custom Methods

		/// <summary>
		/// Both row bounds are nullable and are passed through unchanged, null included. No range
		/// check or start-before-end check happens here.
		/// </summary>
		public ICollection<ISmsConversationSelectDto> SelectConversationList(int userId, bool includeMarketingInOrder, int? startRowNumber, int? endRowNumber)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", userId),
				new DataParameter("IncludeMarketingInOrder", includeMarketingInOrder),
				new DataParameter("StartRowNumber", startRowNumber),
				new DataParameter("EndRowNumber", endRowNumber)
			};

			return Execute<ISmsConversationSelectDto, SmsConversationSelectDto>("ip_SmsMessageConversationListSelect", parameters);
		}

		/// <summary>
		/// The number string is sent exactly as given, with no trimming or reformatting in this
		/// method.
		/// </summary>
		public ICollection<ISmsMessageRecordLinkSelectDto> SelectConversation(int userId, string number)
		{
			
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", userId),
				new DataParameter("Number", number)
			};

			return Execute<ISmsMessageRecordLinkSelectDto, SmsMessageRecordLinkSelectDto>("ip_SmsMessageConversationSelect", parameters);
		}

		/// <summary>
		/// The only filter sent is the user id, so anything that narrows the set of failed messages
		/// is decided by the procedure.
		/// </summary>
		public ICollection<ISmsMessageRecordLinkSelectDto> SelectedFailedMessages(int userId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", userId)
			};

			return Execute<ISmsMessageRecordLinkSelectDto, SmsMessageRecordLinkSelectDto>("ip_SmsMessageFailedSelect", parameters);
		}

		/// <summary>
		/// idList is a single string parameter, not a collection, so any splitting of it happens
		/// outside this method. smsState is passed as a raw int.
		/// </summary>
		public bool BulkUpdateSmsState(string idList, int smsState, int userId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("IdList", idList),
				new DataParameter("SmsState", smsState),
				new DataParameter("UserId", userId)
			};

			return ExecuteNonQuery("ip_SmsMessageRecordLinkSmsStateBulkUpdate", parameters);
		}

		/// <summary>
		/// All seven arguments map one-to-one, in signature order, onto same-named parameters.
		/// defaultRecipientUserIdList again travels as one string.
		/// </summary>
		public bool BulkInsertUserRecordLinksForIncomingSms(int smsMessageId, string senderNumber, int userAssociationDays, bool isDefaultRecipientsAllLive, string defaultRecipientUserIdList, bool autoAddComments, int userId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("SmsMessageId", smsMessageId),
				new DataParameter("SenderNumber", senderNumber),
				new DataParameter("UserAssociationDays", userAssociationDays),
				new DataParameter("IsDefaultRecipientsAllLive", isDefaultRecipientsAllLive),
				new DataParameter("DefaultRecipientUserIdList", defaultRecipientUserIdList),
				new DataParameter("AutoAddComments", autoAddComments),
				new DataParameter("UserId", userId)
			};

			return ExecuteNonQuery("ip_SmsMessageRecordLinkUserInsert", parameters);
		}

		public bool OutboundSmsCommentInsert(string smsMessageRecordLinkIdList)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("SmsMessageRecordLinkIdList", smsMessageRecordLinkIdList)
			};

			return ExecuteNonQuery("ip_SmsMessageRecordLinkOutboundCommentInsert", parameters);
		}

		/// <summary>
		/// One procedure serves both directions, and isRead is forwarded as a flag rather than
		/// choosing between two calls.
		/// </summary>
		public bool MarkConversationAs(string number, bool isRead, int userId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Number", number),
				new DataParameter("IsRead", isRead),
				new DataParameter("UserId", userId)
			};

			return ExecuteNonQuery("ip_SmsMessageConversationMarkAsUpdate", parameters);
		}

		public bool MarkAllConversationsAsRead(int userId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", userId)
			};

			return ExecuteNonQuery("ip_SmsMessageMarkAllConversationsAsRead", parameters);
		}

		/// <summary>
		/// The caller's userId is sent under the name ModifiedUserId, not UserId as in the
		/// neighbouring methods. The link id goes under Id.
		/// </summary>
		public bool SetItemAsUnread(int smsMessageRecordLinkId, int userId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", smsMessageRecordLinkId),
				new DataParameter("ModifiedUserId", userId)
			};

			return ExecuteNonQuery("ip_SmsMessageRecordLinkMarkAsUnreadUpdate", parameters);
		}

		/// <summary>
		/// The parameter list puts UserId before Number, the reverse of the signature. The result
		/// is a nullable int, so a null scalar can reach the caller.
		/// </summary>
		public int? UpdateLastMessageForNumberAsUnread(string number, int modifiedUserId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("UserId", modifiedUserId),
				new DataParameter("Number", number)
			
			};

			return ExecuteScalar<int?>("ip_SmsMessageRecordLinkSetLastConversationMessageAsUnread", parameters);
		}

		#endregion

		#region BaseDataAccessObject

		/// <summary>
		/// Insert sends CreatedUserId but no Id, RecordStatus or ModifiedUserId, because those
		/// belong to Update.
		/// </summary>
		public override bool Insert(ISmsMessageRecordLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("CreatedUserId", dto.CreatedUserId),
				new DataParameter("SmsMessageId", dto.SmsMessageId),
				new DataParameter("RecipientTableId", dto.RecipientTableId),
				new DataParameter("RecipientRecordId", dto.RecipientRecordId),
				new DataParameter("RecipientNumber", dto.RecipientNumber),
				new DataParameter("SmsState", dto.SmsState),
				new DataParameter("RecipientFirstName", dto.RecipientFirstName),
				new DataParameter("RecipientLastName", dto.RecipientLastName),
				new DataParameter("CommunicationId", dto.CommunicationId),
				new DataParameter("CommunicationLinkId", dto.CommunicationLinkId)
			};

			// The scalar result becomes the DTO's Id, so callers read the new key from the same
			// object they passed in.
			dto.Id = ExecuteScalar<int>("ip_SmsMessageRecordLinkInsert", parameters);
			// The return value is true whenever ExecuteScalar comes back without throwing.
			return true;
		}

		/// <summary>
		/// Update sends every Insert column except CreatedUserId, and adds Id, RecordStatus and
		/// ModifiedUserId.
		/// </summary>
		public override bool Update(ISmsMessageRecordLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id),
				new DataParameter("RecordStatus", dto.RecordStatus),
				new DataParameter("ModifiedUserId", dto.ModifiedUserId),
				new DataParameter("SmsMessageId", dto.SmsMessageId),
				new DataParameter("RecipientTableId", dto.RecipientTableId),
				new DataParameter("RecipientRecordId", dto.RecipientRecordId),
				new DataParameter("RecipientNumber", dto.RecipientNumber),
				new DataParameter("SmsState", dto.SmsState),
				new DataParameter("RecipientFirstName", dto.RecipientFirstName),
				new DataParameter("RecipientLastName", dto.RecipientLastName),
				new DataParameter("CommunicationId", dto.CommunicationId),
				new DataParameter("CommunicationLinkId", dto.CommunicationLinkId)
			};

			return ExecuteNonQuery("ip_SmsMessageRecordLinkUpdate", parameters);
		}

		/// <summary>
		/// Only dto.Id is read, so every other field on the DTO has no effect on the delete.
		/// </summary>
		public override bool Delete(ISmsMessageRecordLinkDto dto)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("Id", dto.Id)
			};

			return ExecuteNonQuery("ip_SmsMessageRecordLinkDelete", parameters);
		}

		#endregion
	}
}
