namespace Ixledor.Dramevio.BusinessObjects
{
	using Ixledor.Common.BusinessObjects;
	using Ixledor.Common.Lib.Attributes;
	using Ixledor.Dramevio.BusinessObjects;
	using Ixledor.Dramevio.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
	using Ixledor.Dramevio.Lib.Common;
	using System;
	using System.Xml.Linq;

	using Ixledor.Common.DataProxies.Helpers;
	using Ixledor.Common.Lib.Helpers;

	/// <summary>
	/// A split fee / commission
	/// </summary>
	public class SplitFee : CommonBusinessObject, ISplitFee
	{
		/// <summary>
		/// Private split value (used for caching)
		/// </summary>
		private decimal? _splitValue;

		/// <summary>
		/// Private percentage or value of the split
		/// </summary>
		private decimal _value;

		/// <summary>
		/// Private type of the split value
		/// </summary>
		private DramevioValuePercentageType _valueType;

		/// <summary>
		/// Private total value of the entity being split
		/// </summary>
		private decimal _totalEntityValue;

		/// <summary>
		/// Initializes a new instance of the SplitFee class.
		/// </summary>
		public SplitFee()
		{
			// New splits default to a percentage. This goes through the setter, so the cache
			// starts cleared.
			this.ValueType = DramevioValuePercentageType.Percentage;
		}

		/// <summary>
		/// The person that set up the split fee
		/// </summary>
		public int PersonId { get; set; }

		/// <summary>
		/// Which table is being split?
		/// </summary>
		public DramevioTableId SourceTableId { get; set; }

		/// <summary>
		/// The record Id of the source
		/// </summary>
		public int SourceRecordId { get; set; }

		/// <summary>
		/// Which table should be the recipient of the split?
		/// </summary>
		public DramevioTableId RecipientTableId { get; set; }

		/// <summary>
		/// The recipient record Id
		/// </summary>
		public int RecipientRecordId { get; set; }

		/// <summary>
		/// The percentage or value split for the recipient
		/// </summary>
		public decimal Value
		{
			get { return this._value; }

			set
			{
				this._value = value;
				// Changing any input to the split clears the cached result, so the next read of
				// SplitValue recomputes it.
				this.SplitValue = null;
			}
		}

		/// <summary>
		/// Type of the split value (percentage or flat amount)
		/// </summary>
		public DramevioValuePercentageType ValueType
		{
			get { return this._valueType; }

			set
			{
				this._valueType = value;
				this.SplitValue = null;
			}
		}

		/// <summary>
		/// What is the reason for the split percentage or value?
		/// </summary>
		public string Reason { get; set; }

		/// <summary>
		/// Calculated split value
		/// </summary>
		public decimal? SplitValue
		{
			get
			{
				// The split is worked out lazily on first read. If ValueType is neither Percentage
				// nor Value, nothing is cached, so null is returned and the check runs again on
				// every read.
				if (!this._splitValue.HasValue)
				{
					if (this.ValueType == DramevioValuePercentageType.Percentage)
					{
						// With a total of 2500 and a Value of 20, the split is 2500 * 20 / 100 =
						// 500. The result is cached until Value, ValueType or TotalEntityValue
						// changes.
						this._splitValue = this.TotalEntityValue * this.Value / 100M;
					}
					else if (this.ValueType == DramevioValuePercentageType.Value)
					{
						// A flat amount is taken as it stands and does not depend on
						// TotalEntityValue.
						this._splitValue = this.Value;
					}
				}

				return this._splitValue;
			}

			// Kept private so outside code cannot store a value that disagrees with Value,
			// ValueType and TotalEntityValue. Inside the class it is only set to null, to clear
			// the cache.
			private set
			{
				this._splitValue = value;
			}
		}

		/// <summary>
		/// The currency Id of the split value
		/// </summary>
		public int SplitValueCurrencyId { get; set; }

		/// <summary>
		/// The byte array of the image of the person
		/// </summary>
		public byte PersonImageBytes { get; set; }

		/// <summary>
		/// Company Id
		/// </summary>
		public int CompanyId { get; set; }

		/// <summary>
		/// Company's name
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// Company contact's Id
		/// </summary>
		public int CompanyContactId { get; set; }

		/// <summary>
		/// Title for the company contact
		/// </summary>
		public string CompanyContactTitle { get; set; }

		/// <summary>
		/// Company contact's first name
		/// </summary>
		public string CompanyContactFirstName { get; set; }

		/// <summary>
		/// Company's contact's middle name
		/// </summary>
		public string CompanyContactMiddleName { get; set; }

		/// <summary>
		/// Company contact's last name
		/// </summary>
		public string CompanyContactLastName { get; set; }

		/// <summary>
		/// The titile of the person
		/// </summary>
		public string PersonTitle { get; set; }

		/// <summary>
		/// First name of the person
		/// </summary>
		public string PersonFirstName { get; set; }

		/// <summary>
		/// Middle name of the person
		/// </summary>
		public string PersonMiddleName { get; set; }

		/// <summary>
		/// Last name of the person
		/// </summary>
		public string PersonLastName { get; set; }

		/// <summary>
		/// Which job are we referring to?
		/// </summary>
		public int JobId { get; set; }

		/// <summary>
		/// The title of the job
		/// </summary>
		public string JobTitle { get; set; }

		/// <summary>
		/// Which user (primary key from C_USER) filled in the Split?
		/// </summary>
		public int FilledByUserId { get; set; }

		/// <summary>
		/// Which person (FK C_PERSON) filled in the Split?
		/// </summary>
		public int? FilledByUserPersonId { get; set; }

		/// <summary>
		/// Filled by's first name
		/// </summary>
		public string FilledByUserFirstName { get; set; }

		/// <summary>
		/// Filled by's last name
		/// </summary>
		public string FilledByUserLastName { get; set; }

		/// <summary>
		/// Filled by's position
		/// </summary>
		public string FilledByUserPosition { get; set; }

		/// <summary>
		/// Percentage available after taking into account everybody else share
		/// </summary>
		public decimal PercentageAvailable { get; set; }

		/// <summary>
		/// The recipient's first name
		/// </summary>
		public string RecipientFirstName { get; set; }

		/// <summary>
		/// The recipient's last name
		/// </summary>
		public string RecipientLastName { get; set; }

		/// <summary>
		/// The recipient's company name
		/// </summary>
		public string RecipientCompanyName { get; set; }

		/// <summary>
		/// The recipient's position
		/// </summary>
		public string RecipientPosition { get; set; }

		/// <summary>
		/// The recipient's person Id
		/// </summary>
		public int? RecipientPersonId { get; set; }

		/// <summary>
		/// Gets or sets record image permissions grouped (used by certain images)
		/// </summary>
		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
		public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

		/// <summary>
		/// Gets or sets the status colour id (for the activity grid)
		/// </summary>
		public int? StatusColour { get; set; }

		/// <summary>
		/// Gets the recipient name (personal or company)
		/// </summary>
		public string RecipientDisplayName
		{
			get
			{
				var recipientName = PersonNameHelper.FullName(RecipientFirstName, RecipientLastName);

				// A personal name wins. The company name is used only when the built full name is
				// null or empty, and it may be null itself.
				if (!string.IsNullOrEmpty(recipientName))
				{
					return recipientName;
				}

				return RecipientCompanyName;
			}
		}

		/// <summary>
		/// Gets the recipient's initials (personal or company)
		/// </summary>
		public string RecipientInitials
		{
			get
			{
				// This uses the same test as RecipientDisplayName, so the initials and the display
				// name always come from the same source.
				if (!string.IsNullOrEmpty(PersonNameHelper.FullName(RecipientFirstName, RecipientLastName)))
				{
					return PersonNameHelper.Initials(RecipientFirstName, RecipientLastName);
				}

				// The company name is passed as the first name with an empty last name, so
				// initials come from the company name alone.
				return PersonNameHelper.Initials(RecipientCompanyName, string.Empty);
			}
		}

		/// <summary>
		/// Gets the company contact's full name
		/// </summary>
		public string CompanyContactFullName
		{
			get { return PersonNameHelper.FullName(this.CompanyContactFirstName, this.CompanyContactLastName); }
		}

		/// <summary>
		/// Gets the person full name
		/// </summary>
		public string PersonFullName
		{
			get { return PersonNameHelper.FullName(this.PersonFirstName, this.PersonLastName); }
		}

		/// <summary>
		/// Gets the name of the person who filled this split value out
		/// </summary>
		public string FilledByUserFullName
		{
			get { return PersonNameHelper.FullName(this.FilledByUserFirstName, this.FilledByUserLastName); }
		}

		/// <summary>
		/// Is this split for the user's person Id?
		/// </summary>
		public bool IsFilledByUser
		{
			get
			{
				return this.FilledByUserPersonId == this.RecipientRecordId;
			}
		}

		/// <summary>
		/// Gets or sets the total value of the entity being split
		/// </summary>
		public decimal TotalEntityValue
		{
			get
			{
				return this._totalEntityValue;
			}

			set
			{
				this._totalEntityValue = value;
				// The total only matters for percentage splits, but the cache is cleared either
				// way so a stale amount is never returned.
				this.SplitValue = null;
			}
		}

		/// <summary>
		/// Creates a new XML Element containing all attributes
		/// </summary>
		/// <returns>XElement</returns>
		public XElement GetXElementRow()
		{
			// Only the stored columns are written. The calculated SplitValue and the display names
			// are left out, and Value is written raw, so a reader needs ValueType to know whether
			// it is a percentage or an amount.
			return new XElement(
				  "Row",
				  XmlParameterHelper.GetXAttribute("Id", this.Id),
				  XmlParameterHelper.GetXAttribute("RecordStatus", this.RecordStatus),
				  XmlParameterHelper.GetXAttribute("CreatedUserId", this.CreatedUserId),
				  XmlParameterHelper.GetXAttribute("CreatedDateTime", this.CreatedDateTime),
				  XmlParameterHelper.GetXAttribute("ModifiedUserId", this.ModifiedUserId),
				  XmlParameterHelper.GetXAttribute("ModifiedDateTime", this.ModifiedDateTime),
				  XmlParameterHelper.GetXAttribute("SourceTableId", this.SourceTableId),
				  XmlParameterHelper.GetXAttribute("SourceRecordId", this.SourceRecordId),
				  XmlParameterHelper.GetXAttribute("RecipientTableId", this.RecipientTableId),
				  XmlParameterHelper.GetXAttribute("RecipientRecordId", this.RecipientRecordId),
				  XmlParameterHelper.GetXAttribute("Value", this.Value),
				  XmlParameterHelper.GetXAttribute("ValueType", this.ValueType),
				  XmlParameterHelper.GetXAttribute("Reason", this.Reason),
				  XmlParameterHelper.GetXAttribute("PersonId", this.PersonId));
		}

	}
}
