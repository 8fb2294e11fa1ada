/*
 * Defines a custom field: its display and data type settings, range and boolean text, merge
 * settings, permission flags, and the record tables it is linked to. The table links live in
 * TableAssociations. IsAssociatedToTable reads that list, SetAssociatedTableId adds or removes
 * entries, and the IsAssociated* and IsAreaSelected shortcuts query it. TableIdListAsString
 * flattens the list into comma-separated integer ids. Members without a DataMember attribute (the
 * counts, associations, list values and attachment flags) are left out when a DataContract
 * serializer writes the object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	[DataContract(Name = "UserField")]
	public class UserField : CommonBusinessObject, IUserField
	{
		#region Properties

		[DataMember(Name = "Name")]
		public string Name { get; set; }

		[DataMember(Name = "MergeFieldName")]
		public string MergeFieldName { get; set; }

		[DataMember(Name = "DataType")]
		public DramevioDataType DataType { get; set; }

		[DataMember(Name = "InputControl")]
		public string InputControl { get; set; }

		[DataMember(Name = "Description")]
		public string Description { get; set; }

		/// <summary>
		/// The four permission flags start as true, so a newly built field allows viewing,
		/// assigning, modifying and removing until a caller clears them.
		/// </summary>
		[DataMember(Name = "CanView")]
		public bool CanView { get; set; } = true;

		[DataMember(Name = "CanAssign")]
		public bool CanAssign { get; set; } = true;

		[DataMember(Name = "CanModify")]
		public bool CanModify { get; set; } = true;

		[DataMember(Name = "CanRemove")]
		public bool CanRemove { get; set; } = true;

		[DataMember(Name = "MinimumRange")]
		public string MinimumRange { get; set; }

		[DataMember(Name = "MaximumRange")]
		public string MaximumRange { get; set; }

		[DataMember(Name = "BooleanTrueText")]
		public string BooleanTrueText { get; set; }

		[DataMember(Name = "BooleanFalseText")]
		public string BooleanFalseText { get; set; }

		[DataMember(Name = "DefaultValue")]
		public string DefaultValue { get; set; }

		[DataMember(Name = "IsListValue")]
		public bool IsListValue { get; set; }

		/// <summary>
		/// This nullable id is separate from TableAssociations, and none of the association helpers
		/// below read it.
		/// </summary>
		[DataMember(Name = "AssociatedTableId")]
		public DramevioTableId? AssociatedTableId { get; set; }

		[DataMember(Name = "IsMergeField")]
		public bool IsMergeField { get; set; }

		[DataMember(Name = "IsPublished")]
		public bool IsPublished { get; set; }

		[DataMember(Name = "MergeFieldFormat")]
		public string MergeFieldFormat { get; set; } 

		/// <summary>
		/// Gets and sets AssignedCount
		/// </summary>
		public int AssignedCount { get; set; }

		/// <summary>
		/// Gets and sets RowNumber
		/// </summary>
		public int RowNumber { get; set; }

		/// <summary>
		/// Gets and sets RecordCount
		/// </summary>
		public int RecordCount { get; set; }

		/// <summary>
		/// Gets and sets the TableAssociation.
		/// </summary>
		public List<IRecordTableAssociation> TableAssociations { get; set; }


	    public List<IUserFieldListValue> ListValues { get; set; }

		public bool IsAssociatedApplicant => this.IsAssociatedToTable(DramevioTableId.Applicant);

		public bool IsAssociatedCompany => this.IsAssociatedToTable(DramevioTableId.Company);

		public bool IsAssociatedContact => this.IsAssociatedToTable(DramevioTableId.Contact);

		public bool IsAssociatedJob => this.IsAssociatedToTable(DramevioTableId.Job);

		public bool IsAssociatedPlacement => this.IsAssociatedToTable(DramevioTableId.Placement);

		public bool IsAssociatedUser => this.IsAssociatedToTable(DramevioTableId.User);

		/// <summary>
		/// A null list makes the lifted comparison false, so both a null and an empty list report
		/// no area selected.
		/// </summary>
		public bool IsAreaSelected => TableAssociations?.Count > 0;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns true only when some entry in TableAssociations carries tableId; a null or empty
		/// list gives false without searching.
		/// </summary>
		public bool IsAssociatedToTable(DramevioTableId tableId)
		{
			if (TableAssociations?.Count > 0)
			{
				return TableAssociations.Find(x => x.AssociatedTableId == tableId) != null;
			}

			return false;
		}

		/// <summary>
		/// After this call the association for tableId is present when value is true and absent
		/// when false, and TableAssociations is never null. Adding first checks
		/// IsAssociatedToTable, so this method never creates a duplicate entry for one table id.
		/// </summary>
		public void SetAssociatedTableId(DramevioTableId tableId, bool value)
		{
			if (TableAssociations == null)
			{
				TableAssociations = new List<IRecordTableAssociation>();
			}

			if (value)
			{
                if (!IsAssociatedToTable(tableId))
                {
                    TableAssociations.Add(new RecordTableAssociation {AssociatedTableId = tableId});
                }
			}
			else if (TableAssociations?.Count > 0)
			{
                // Only the first matching entry is removed, so a list that holds the same table id
                // twice keeps one copy.
                var association = TableAssociations.Find(x => x.AssociatedTableId == tableId);

                if (association != null)
                {
                    TableAssociations.Remove(association);
                }
			}
		}

		/// <summary>
		/// Joins the integer value of each association's table id in list order, for example ids 3
		/// then 7 give "3,7". A null list returns null and an empty list returns "".
		/// </summary>
		public string TableIdListAsString
		{
			get
			{
				if (TableAssociations == null) return null;

				var tableIdAsString = "";
				foreach (var result in TableAssociations)
				{
					// The separator is added only once the string is non-empty, so the result
					// never starts with a comma.
					tableIdAsString = tableIdAsString + (string.IsNullOrEmpty(tableIdAsString) ? "" : ",") + (int) result.AssociatedTableId;
				}

				return tableIdAsString;
			}
		}

		[DataMember(Name = "UserFieldComplianceOptionsId")]
		public int? UserFieldComplianceOptionsId { get; set; }

		[DataMember(Name = "PermissionGroupId")]
		public int? PermissionGroupId { get; set; }

		/// <summary>
		/// This flag and the two attachment flags below are not data members, so they are not
		/// serialized with the contract.
		/// </summary>
		public bool UpdateAssociatedPermissionGroups { get; set; }

		#endregion Methods

        public bool CanViewAttachment { get; set; } = true;
        public bool CanModifyAttachment { get; set; } = true;
    }
}
