/*
 * Holds the filters for listing a record group's links and stores them as JSON. GetJson serialises
 * the whole object, while UpdateParameters rebuilds an instance from JSON and copies it back
 * through the base CloneParams. The ShouldSerialize methods leave out values that are empty or at
 * their defaults. DoInitialize and SetToDefault reset the same three values.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Constants;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.BusinessLogic
{
	[DataContract]
	public class RecordGroupLinkParameters : BaseSelectParameters, IRecordGroupLinkParameters
	{
		private bool _includeArchived;
		private string _flagIds;

		public RecordGroupLinkParameters(Guid guid)
			: base(true)
		{
			// The guid is set before InitializeParameters is called, and HasNewRecordFlag starts
			// false, so SearchLastAccessedDateTime is null until a caller sets the flag.
			this.SetGuid(guid);
			HasNewRecordFlag = false;
			InitializeParameters();
		}

		public int? RecordGroupId { get; set; }
		public int? Id { get; set; }
		public int? RecordId { get; set; }

		[DataMember(Name = "FlagOption")]
		public SearchValueType? FlagOption { get; set; }
		[DataMember(Name = "FlagIds")]
		public string FlagIds
		{
			get
			{
				return _flagIds;
			}

			set
			{
				// Returning early on an equal value means OnPropertyChanged fires only when the
				// value really changes.
				if (value == _flagIds)
					return;

				_flagIds = value;
				OnPropertyChanged("FlagIds");
			}
		}

		public bool HasNewRecordFlag { get; set; }
		public DateTime? LastAccessedDateTime { get; set; }

		[DataMember(Name = "IncludeArchived")]
		public bool IncludeArchived
		{
			get
			{
				return _includeArchived;
			}
			set
			{
				// Returning early on an equal value means OnPropertyChanged fires only when the
				// value really changes.
				if (value == _includeArchived)
					return;

				_includeArchived = value;
				OnPropertyChanged("IncludeArchived");
			}
		}

		/// <summary>
		/// The last-accessed time reaches the query only when HasNewRecordFlag is set. For example,
		/// with the flag false and a stored time present, the result is still null.
		/// </summary>
		public DateTime? SearchLastAccessedDateTime => HasNewRecordFlag ? LastAccessedDateTime : null;

		public bool ShouldSerializeFlagOption()
		{
			// FlagOption is written only when it is not Option1 and FlagIds has content.
			return FlagOption != SearchValueType.Option1 && !FlagIds.IsNullOrEmpty();
		}

		public bool ShouldSerializeFlagIds()
		{
			return !FlagIds.IsNullOrEmpty();
		}

		public bool ShouldSerializeIncludeArchived()
		{
			// IncludeArchived is reset to true, so it is written only when false.
			return !IncludeArchived;
		}

		protected override string GetJson()
		{
			return JsonConvertHelper.Serialise(this);
		}

		protected override void UpdateParameters(string jsonString, bool keepDates)
		{
			// keepDates is passed through to CloneParams unchanged.
			CloneParams(JsonConvertHelper.Deserialise<RecordGroupLinkParameters>(jsonString), keepDates);
		}

		protected override void DoInitialize()
		{
			base.DoInitialize();

			IncludeArchived = true;
			FlagOption = SearchValueType.Option1;
			FlagIds = null;
		}

		protected override void SetToDefault()
		{
			// Resets the same values as DoInitialize but does not call any base reset.
			IncludeArchived = true;
			FlagOption = SearchValueType.Option1;
			FlagIds = null;
		}
	}
}
