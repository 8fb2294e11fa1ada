using System;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;


namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
     /// <summary> a business object implementing the IComplianceForPerson interface </summary>
     public class ComplianceForPerson: IComplianceForPerson
     {
         /// <summary>
         /// Gets or sets the value of the PeronId field.
         /// </summary>
         public int PersonId
         {
             // Plain data row joining a person with an optional request, job, company, placement,
             // job function and target user. Only PersonId and SourceTableId are non-nullable ids,
             // so consumers must allow every other link to be absent.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the PersonFirstName field.
         /// </summary>
         public string PersonFirstName
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the PersonLastName field.
         /// </summary>
         public string PersonLastName
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the SourceType field.
         /// </summary>
         public DramevioTableId SourceTableId
         {
             // Not nullable, so an unassigned row holds the zero value of DramevioTableId, which
             // cannot be told apart from a value set on purpose.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the ComplianceRequestId field.
         /// </summary>
         public int? ComplianceRequestId
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the JobId field.
         /// </summary>
         public int? JobId
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the CompanyId field.
         /// </summary>
         public int? CompanyId
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the PlacementId field.
         /// </summary>
         public int? PlacementId
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the JobFunctionListItemId field.
         /// </summary>
         public int? JobFunctionListItemId
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the SubmissionLevelRecordType field.
         /// </summary>
         public PersonSubmissionLevelRecordType? SubmissionLevel
         {
             // Nullable here, unlike SubmissionLevel in JobPersonComplianceData, so readers must
             // handle a row with no level.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the TargetUserId field.
         /// </summary>
         public int? TargetUserId
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the TargetStartDate field.
         /// </summary>
         public DateTime? TargetStartDate
         {
             // Either target date may be missing independently, and this object does not check
             // that the start is before the end.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the TargetEndDate field.
         /// </summary>
         public DateTime? TargetEndDate
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the ComplianceResult field.
         /// </summary>
         public ComplianceResult ComplianceResult
         {
             // Given no default, so an unset row reports the zero value of ComplianceResult.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the TargetUserFirstName field.
         /// </summary>
         public string TargetUserFirstName
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the TargetUserLastName field.
         /// </summary>
         public string TargetUserLastName
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the CompanyName field.
         /// </summary>
         public string CompanyName
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the JobTitle field.
         /// </summary>
         public string JobTitle
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the MaxCompliantLevel field.
         /// </summary>
         public CompliantLevel MaxCompliantLevel
         {
             // Given no default, so an unset row reports the zero value of CompliantLevel, while
             // ComplianceScenarioResult starts at CompliantLevel.Missing.
             get;
             set;
         }
     }
}
