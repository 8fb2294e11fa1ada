using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Common.Lib.Infrastructure.Cryptography;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes {

	/// <summary>
	/// The main extended entry item class.
	/// </summary>
	public abstract class BaseExtendedEntryItem : BaseBasicEntryItem, IBaseExtendedEntryItem {

		/// <summary>
		/// The current MD5 representation of the entry item. Only incoming (non-submitted) items are supported, or the value will be "" on outgoing (submitted) items.
		/// </summary>
		public virtual string MessageMd5 {
			get {
				// The value is computed once and kept, so later edits to subject, body or sender
				// are not reflected.
				if (_messageMd5 == null) {
					// Unsent items give "" and are not cached, so the hash is built once the item
					// has been sent.
					if (!Sent) {
						return string.Empty;
					}

					// Only the UTC date of SentOn is used, so the time of day and the local time
					// zone do not change the hash. Two items sent on the same UTC day with equal
					// sender, subject and body give the same value.
					var hashStr = $"{SentOn.ToUniversalTime():yyyyMMdd}|{SenderEmailAddress}|{Subject}|{Body}".CreateMd5();
					_messageMd5 = hashStr.ToHexadecimalString(false);
				}

				return _messageMd5;
			}
		}

		/// <summary>
		/// The old try stored MD5 representation of the entry item.
		/// </summary>
		[Obsolete]
		public virtual string OldMessageMd5 {
			get {
				if (_oldMessageMd5 == null) {
					// Unlike MessageMd5, unsent items give null here.
					if (!Sent) {
						return null;
					}

					// The "G" format uses local time and the current culture, so the same item can
					// give different strings on differently configured machines.
					var hashStr = $"{SentOn:G}|{SenderEmailAddress}|{Subject}|{Body}".CreateMd5();
					_oldMessageMd5 = hashStr.ToHexadecimalString(false);
				}

				return _oldMessageMd5;
			}
		}

		/// <summary>
		/// The time when the item was received.
		/// </summary>
		public DateTime ReceivedTime => ComObject.ReceivedTime;

		/// <summary>
		/// The collection of Recipient objects for the message, appointment, or meeting request.
		/// </summary>
		public IRecipients Recipients => _recipients ?? (_recipients = new Recipients(ComObject.Recipients, Application));

		/// <summary>
		/// Returns the transport-generated Recipients collection for the outgoing response message that was created when a user chose Accept, Decline, or Tentative for a given meeting request.
		/// </summary>
		public IRecipients ReplyRecipients => _replyRecipients ?? (_replyRecipients = new Recipients(ComObject.ReplyRecipients, Application));

		/// <summary>
		/// A Outlook.AddressEntry representing the original author of the item.
		/// </summary>
		public IAddressEntry Sender {
			get => _sender ?? (_sender = new AddressEntry(ComObject.Sender, Application));

			set {
				_sender = value;
				// A value that is not an AddressEntry throws InvalidCastException. Null clears the
				// sender.
				ComObject.Sender = ((AddressEntry)value)?.ComObject;
			}
		}

		/// <summary>
		/// The sender's email address as specified by the underlying mail service.
		/// Read-only String.
		/// </summary>
		/// <remarks>
		/// This property is intended to return an email address (or X.400 address)
		/// suitable for use with the underlying mail service.
		/// In the case of an Internet mail service (indicated by a SenderEmailType
		/// value of "SMTP"), this property returns the email address in SMTP format.
		/// In the case of Microsoft Exchange Server (indicated by a SenderEmailType
		/// value of "EX"), this property returns the email address in X.500 format.
		/// To retrieve the SMTP address for Exchange Server senders, use the PropertyAccessor
		/// object to get the PR_SMTP_ADDRESS property. The property tag is
		/// 'http://schemas.microsoft.com/mapi/proptag/0x39FE001E'.
		/// </remarks>
		public string SenderEmailAddress {
			get {
				// Exchange senders are resolved to their primary SMTP address. This keeps the
				// address in SMTP form rather than X.500 form.
				if (SenderEmailType == SenderEmailType.ExchangeServer) {
					return Sender.GetExchangeUser().PrimarySmtpAddress;
				}

				return ComObject.SenderEmailAddress;
			}
		}

		/// <summary>
		/// The sender's email address type.
		/// Returns the email address type of the originator of the item as a String. Read-only.
		/// </summary>
		/// <remarks>
		/// If SenderEmailType is "SMTP", use SenderEmailAddress to obtain the SMTP address.
		/// If SenderEmailType is "EX", use Sender.GetExchangeUser().PrimarySMTPAddress to obtain the SMTP
		/// address, or Sender.GetExchangeUser().PrimaryTelephoneNumber to obtain the telephone number.
		/// </remarks>
		public SenderEmailType SenderEmailType => ComObject.SenderEmailType == "EX" ? SenderEmailType.ExchangeServer : SenderEmailType.Client;

		/// <summary>
		/// Display name of the item's author.
		/// Returns the display name of the originator of the item as a String. Read-only.
		/// </summary>
		/// <remarks>
		/// This property returns the display name assigned to the item’s author. This is the
		/// property to use when you need a name to display for the author of an item. Use
		/// SenderEmailAddress to obtain the contact’s email address.
		/// </remarks>
		public string SenderName => ComObject.SenderName;

		/// <summary>
		/// The account used when sending the item, or explicitly setting this property to nul (NOT empty string) will use the default account ignoring any Reply-To header
		/// </summary>
		public IAccount SendUsingAccount {
			get {
				// With nothing set locally or on the item, the application's current account is
				// returned without being cached, so each read asks again.
				if (_sendUsingAccount == null && ComObject.SendUsingAccount == null) {
					return Application.CurrentAccount;
				}

				return _sendUsingAccount ?? (_sendUsingAccount = new Account(ComObject.SendUsingAccount, Application));
			}
			set {
				// This must run before the assignment below, or the assignment to
				// ComObject.SendUsingAccount goes through the unpatched binding.
				FixSendUsingAccountMetadataProperty();
				_sendUsingAccount = value;
				ComObject.SendUsingAccount = ((Account)value)?.ComObject;
			}
		}

		/// <summary>
		/// Indicates whether this object has been sent.
		/// </summary>
		public bool Sent => ComObject.Sent;

		/// <summary>
		/// The date and time when the item was sent.
		/// </summary>
		public DateTime SentOn => ComObject.SentOn;

		/// <summary>
		/// Indicates whether this object has been submitted.
		/// </summary>
		public bool Submitted => ComObject.Submitted;

		/// <summary>
		/// Hack to resolve settin `SendUsingAccount` to `NULL`.
		/// See: https://support.microsoft.com/en-us/help/3173898/how-to-overwrite-empty-properties-by-using-the-outlook-object-model-i
		/// See: https://docs.microsoft.com/en-us/dotnet/framework/interop/getting-metadata-for-a-com-type
		/// </summary>
		internal void FixSendUsingAccountMetadataProperty() {
			// The rewrite is done at most once per instance. The flag is set only after the entry
			// was found and moved, so a cache without that entry is searched again on the next
			// call.
			if (_isFixedSendUsingAccountMetadataProperty) {
				return;
			}

			try {
				var comType = ComObject.GetType();
				// Reflection into the dynamic binder's per-object cache of COM type data. These
				// private member names must match the runtime in use, or this throws.
				var dataMapField = comType.GetField("m_ObjectToDataMap", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
				var dataMap = (Hashtable)dataMapField.GetValue(ComObject);
				// First() throws when the map holds no entry. That is logged and rethrown below.
				var comObjectData = dataMap.Values.OfType<object>().First();
				var typeDesc = comObjectData.GetType().GetProperty("ComTypeDesc", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty).GetValue(comObjectData);
				var typeDescType = typeDesc.GetType();
				// The binder keeps property-put and property-put-by-reference members in separate
				// tables. Which table a name sits in decides how an assignment is dispatched.
				var puts = typeDescType.GetField("_puts", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
				var putRefs = typeDescType.GetField("_putRefs", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
				var putsTable = (Hashtable)puts.GetValue(typeDesc);
				var putRefsTable = (Hashtable)putRefs.GetValue(typeDesc);
				// Keys in these tables are the upper-case member names.
				var metadataEntry = putsTable["SENDUSINGACCOUNT"];

				if (metadataEntry != null) {
					var metadataType = Type.GetType("System.Dynamic.ComMethodDesc, System.Dynamic, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
					var metadataConstructor = metadataType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(int), typeof(INVOKEKIND) }, null);
					var myMetadataEntry = metadataConstructor.Invoke(new object[] { "SendUsingAccount", 0xfad1, INVOKEKIND.INVOKE_PROPERTYPUTREF });

					// Registering SendUsingAccount as put-by-reference and removing it from the
					// plain puts lets a null assignment reach the object.
					putRefsTable["SENDUSINGACCOUNT"] = myMetadataEntry;
					putsTable.Remove("SENDUSINGACCOUNT");
					_isFixedSendUsingAccountMetadataProperty = true;
				}
			} catch (Exception ex)	{
				// The failure is logged, and the caller still gets the exception.
				Log.Exception(ex);
				throw;
			}
		}

		/// <summary>
		/// Destructor like method to release all objects.
		/// </summary>
		public override void Dispose() {
			if (IsDisposed) {
				return;
			}

			_recipients?.Dispose();
			_replyRecipients?.Dispose();
			_headers = null;
			_recipients = null;
			_replyRecipients = null;
			_sendUsingAccount = null;
			base.Dispose();
		}

		/// <summary>
		/// Get headers
		/// </summary>
		public IHeaders GetHeaders() {
			if (_headers == null) {
				// An empty or missing header property is not cached, so later calls query the item
				// again.
				var headers = (string)PropertyAccessor.GetProperty(MapiPrTransportMessageHeaders);

				if (string.IsNullOrEmpty(headers)) {
					return null;
				}

				_headers = new Headers(headers);
			}

			return _headers;
		}

		// MAPI property holding the transport message headers.
		private const string MapiPrTransportMessageHeaders = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";

		/// <summary>
		/// Send it away! (marks the item as submitted)
		/// </summary>
		public void Send() => ComObject.Send();

		/// <summary>
		/// Send it away! (marks the item as submitted)
		/// </summary>
		/// <param name="sentTag">A string which will remain with the item on its travels.</param>
		public void Send(string sentTag) {
			// The tag is stored before sending so that it goes out with the item.
			SentTag = sentTag;
			ComObject.Send();
		}

		#region private / protected members

		private IHeaders _headers;
		private bool _isFixedSendUsingAccountMetadataProperty;
		// MD5 property value.
		private string _messageMd5;
		// Depricated MD5 property.
		private string _oldMessageMd5;

		private IRecipients _recipients;
		private IRecipients _replyRecipients;
		private IAddressEntry _sender;
		private IAccount _sendUsingAccount;

		protected BaseExtendedEntryItem(object comObject, IApplication application) : base(comObject, application) { }
		~BaseExtendedEntryItem() {
			Dispose();
		}

		#endregion
	}
}
