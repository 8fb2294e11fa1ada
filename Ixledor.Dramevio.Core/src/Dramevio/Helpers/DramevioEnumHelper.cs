/*
 * Converts values between related enums: this library's weekday and System.DayOfWeek, table ids
 * and email message types, document template types, compliance levels and search areas,
 * application commands and table ids, workspace actions and business object events, and compliance
 * and submission levels. Each method is a stateless switch with no shared data. Unmatched input is
 * handled differently per method: some return a None or generic value and others throw, so callers
 * must know which applies before passing arbitrary values. Several pairs look like inverses but
 * are not exact, because some mappings send many inputs to one output.
 */
#region

using System;
using System.Collections.Generic;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Accounting;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.Jobs;

#endregion

namespace Ixledor.Dramevio.Helpers
{
    public static class DramevioEnumHelper
    {
        /// <summary>
        /// Extension method paired with DayOfWeekToDramevioDayOfWeek; the seven named days
        /// round-trip exactly. Any other value, such as an out-of-range cast integer, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DayOfWeek DramevioDayOfWeekToDayOfWeek(this DramevioDayOfWeek dramevioDayOfWeek)
        {
            return dramevioDayOfWeek switch
            {
                DramevioDayOfWeek.Sunday => DayOfWeek.Sunday,
                DramevioDayOfWeek.Monday => DayOfWeek.Monday,
                DramevioDayOfWeek.Tuesday => DayOfWeek.Tuesday,
                DramevioDayOfWeek.Wednesday => DayOfWeek.Wednesday,
                DramevioDayOfWeek.Thursday => DayOfWeek.Thursday,
                DramevioDayOfWeek.Friday => DayOfWeek.Friday,
                DramevioDayOfWeek.Saturday => DayOfWeek.Saturday,
                _ => throw new ArgumentOutOfRangeException(nameof(dramevioDayOfWeek))
            };
        }

        /// <summary>
        /// Not an extension method, unlike its counterpart above. The parameter holds a
        /// System.DayOfWeek despite its name, and values outside the seven days throw.
        /// </summary>
        public static DramevioDayOfWeek DayOfWeekToDramevioDayOfWeek(DayOfWeek dramevioDayOfWeek)
        {
            return dramevioDayOfWeek switch
            {
                DayOfWeek.Sunday => DramevioDayOfWeek.Sunday,
                DayOfWeek.Monday => DramevioDayOfWeek.Monday,
                DayOfWeek.Tuesday => DramevioDayOfWeek.Tuesday,
                DayOfWeek.Wednesday => DramevioDayOfWeek.Wednesday,
                DayOfWeek.Thursday => DramevioDayOfWeek.Thursday,
                DayOfWeek.Friday => DramevioDayOfWeek.Friday,
                DayOfWeek.Saturday => DramevioDayOfWeek.Saturday,
                _ => throw new ArgumentOutOfRangeException(nameof(dramevioDayOfWeek))
            };
        }

        /// <summary>
        /// Ten table ids have a message type and every other id returns None, so this never throws.
        /// Invoice maps to Billing, and SuppCompanyDetails maps to Indexer.
        /// </summary>
        public static DramevioEmailMessageType TableIdToEmailMessageType(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.PersonDetails:
                    return DramevioEmailMessageType.Person;
                case DramevioTableId.AccountingDetails:
                    return DramevioEmailMessageType.Account;
                case DramevioTableId.AllocationDetails:
                    return DramevioEmailMessageType.Allocate;
                case DramevioTableId.PositionDetails:
                    return DramevioEmailMessageType.Job;
                case DramevioTableId.ClientCompanyDetails:
                    return DramevioEmailMessageType.Client;
                case DramevioTableId.ShortlistDetails:
                    return DramevioEmailMessageType.Shortlist;
                case DramevioTableId.Invoice:
                    return DramevioEmailMessageType.Billing;
                case DramevioTableId.PositionSpecDetails:
                    return DramevioEmailMessageType.JobSpec;
                case DramevioTableId.SuppCompanyDetails:
                    return DramevioEmailMessageType.Indexer;
                case DramevioTableId.PlacementDetails:
                    return DramevioEmailMessageType.Placement;
                default:
                    return DramevioEmailMessageType.None;
            }
        }

        /// <summary>
        /// Chained after TableIdToEmailMessageType this picks a header template for a table. The
        /// paths do not always agree with TableIdToDocumentTemplateType: PlacementDetails becomes
        /// Placement here and then the generic EmailHeader, while the direct method returns None.
        /// </summary>
        public static DocumentType EmailMessageTypeToDocumentTemplateType(DramevioEmailMessageType messageType)
        {
            switch (messageType)
            {
                case DramevioEmailMessageType.Person:
                    return DocumentType.PersonEmailHeader;
                case DramevioEmailMessageType.Account:
                    return DocumentType.AccountEmailHeader;
                case DramevioEmailMessageType.Allocate:
                    return DocumentType.AllocationEmailHeader;
                case DramevioEmailMessageType.Job:
                    return DocumentType.JobEmailHeader;
                case DramevioEmailMessageType.Client:
                    return DocumentType.ClientEmailHeader;
                case DramevioEmailMessageType.Shortlist:
                    return DocumentType.ShortlistEmailHeader;
                case DramevioEmailMessageType.Billing:
                    return DocumentType.BillingEmailHeader;
                case DramevioEmailMessageType.JobSpec:
                    return DocumentType.JobSpecEmailHeader;
                case DramevioEmailMessageType.Indexer:
                    return DocumentType.IndexerEmailHeader;
                // FinalacceptanceofIndex shares the allocation header template, so
                // DocumentTemplateTypeToTableId on the result gives AllocationDetails, not a table
                // of its own.
                case DramevioEmailMessageType.FinalacceptanceofIndex:
                    return DocumentType.AllocationEmailHeader;
                default:
                    return DocumentType.EmailHeader;
            }
        }

        /// <summary>
        /// PlacementBreakdown is the table TableIdFromDramevioApplicationCommand returns for Index,
        /// Shortlist, Allocate and Placement. All four therefore resolve to the Indexer level here.
        /// </summary>
        public static CompliantLevel TableIdToCompliantLevel(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.PlacementBreakdown:
                    return CompliantLevel.Indexer;

                case DramevioTableId.ClientCompanyDetails:
                    return CompliantLevel.Client;

                // Job is what TableIdFromDramevioApplicationCommand returns for
                // RecPositionDetails.
                case DramevioTableId.Job:
                    return CompliantLevel.Job;

                // PositionSpecDetails yields the Placement level, not a job-related one.
                case DramevioTableId.PositionSpecDetails:
                    return CompliantLevel.Placement;
                // PlacementFeeDetails and Invoice, the remaining outputs of
                // TableIdFromDramevioApplicationCommand, fall here and resolve to None.
                default:
                    return CompliantLevel.None;
            }
        }

        /// <summary>
        /// Unlisted commands throw a plain Exception naming the command rather than returning None.
        /// For example, RecAccountingDetails gives Invoice, which TableIdToEmailMessageType turns
        /// into Billing and TableIdToCompliantLevel turns into None.
        /// </summary>
        public static DramevioTableId TableIdFromDramevioApplicationCommand(DramevioApplicationCommand command)
        {
            return command switch
            {
                DramevioApplicationCommand.CompPlacementPlacementDetails => DramevioTableId.PlacementFeeDetails,
                DramevioApplicationCommand.Index or
                DramevioApplicationCommand.Shortlist or
                DramevioApplicationCommand.Allocate or
                DramevioApplicationCommand.Placement => DramevioTableId.PlacementBreakdown,
                DramevioApplicationCommand.OptionsClientDetails => DramevioTableId.ClientCompanyDetails,
                DramevioApplicationCommand.RecAccountingDetails => DramevioTableId.Invoice,
                DramevioApplicationCommand.RecPositionDetails => DramevioTableId.Job,
                DramevioApplicationCommand.RecPositionSpecDetails => DramevioTableId.PositionSpecDetails,
                _ => throw new Exception($"TableIdFromDramevioApplicationCommand does not implement {command}")
            };
        }

        /// <summary>
        /// Edit becomes Update; every other listed action keeps its name, and any unlisted action
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static BusinessObjectEvent WorkspaceActionToBusinessObjectEvent(WorkspaceAction action)
        {
            return action switch
            {
                WorkspaceAction.Add => BusinessObjectEvent.Add,
                WorkspaceAction.Edit => BusinessObjectEvent.Update,
                WorkspaceAction.Delete => BusinessObjectEvent.Delete,
                WorkspaceAction.Calculate => BusinessObjectEvent.Calculate,
                WorkspaceAction.View => BusinessObjectEvent.View,
                _ => throw new ArgumentOutOfRangeException(nameof(action), action, null)
            };
        }

        /// <summary>
        /// Direct table-to-header mapping whose nine header types round-trip through
        /// DocumentTemplateTypeToTableId. Its fallback is None, not the generic EmailHeader used by
        /// EmailMessageTypeToDocumentTemplateType.
        /// </summary>
        public static DocumentType TableIdToDocumentTemplateType(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.PersonDetails:
                    return DocumentType.PersonEmailHeader;
                case DramevioTableId.AccountingDetails:
                    return DocumentType.AccountEmailHeader;
                case DramevioTableId.AllocationDetails:
                    return DocumentType.AllocationEmailHeader;
                case DramevioTableId.ShortlistDetails:
                    return DocumentType.ShortlistEmailHeader;
                case DramevioTableId.PositionSpecDetails:
                    return DocumentType.JobSpecEmailHeader;
                case DramevioTableId.PositionDetails:
                    return DocumentType.JobEmailHeader;
                case DramevioTableId.ClientCompanyDetails:
                    return DocumentType.ClientEmailHeader;
                case DramevioTableId.SuppCompanyDetails:
                    return DocumentType.IndexerEmailHeader;
                case DramevioTableId.Invoice:
                    return DocumentType.BillingEmailHeader;
                default:
                    return DocumentType.None;
            }
        }

        /// <summary>
        /// Header types map back to their tables, and PersonRichTextTemplate also resolves to
        /// PersonDetails. Embedded template types are checked only when allowEmbeddedTemplate is
        /// true, so JobEmbeddedTemplate gives None with the flag off and PositionDetails with it
        /// on.
        /// </summary>
        public static DramevioTableId DocumentTemplateTypeToTableId(DocumentType documentType, bool allowEmbeddedTemplate)
        {
            switch (documentType)
            {
                case DocumentType.PersonEmailHeader:
                case DocumentType.PersonRichTextTemplate:
                    return DramevioTableId.PersonDetails;
                case DocumentType.AccountEmailHeader:
                    return DramevioTableId.AccountingDetails;
                case DocumentType.AllocationEmailHeader:
                    return DramevioTableId.AllocationDetails;
                case DocumentType.ShortlistEmailHeader:
                    return DramevioTableId.ShortlistDetails;
                case DocumentType.JobSpecEmailHeader:
                    return DramevioTableId.PositionSpecDetails;
                case DocumentType.JobEmailHeader:
                    return DramevioTableId.PositionDetails;
                case DocumentType.ClientEmailHeader:
                    return DramevioTableId.ClientCompanyDetails;
                case DocumentType.IndexerEmailHeader:
                    return DramevioTableId.SuppCompanyDetails;
                case DocumentType.BillingEmailHeader:
                    return DramevioTableId.Invoice;
                default:
                    if (allowEmbeddedTemplate)
                    {
                        switch (documentType)
                        {
                            // AccountEmbeddedTemplate resolves to Account, not the
                            // AccountingDetails table used for the account header.
                            // PlacementEmbeddedTemplate resolves to DocumentTemplates.
                            case DocumentType.AccountEmbeddedTemplate:
                                return DramevioTableId.Account;
                            case DocumentType.JobSpecEmbeddedTemplate:
                                return DramevioTableId.PositionSpecDetails;
                            case DocumentType.JobEmbeddedTemplate:
                                return DramevioTableId.PositionDetails;
                            case DocumentType.ClientEmbeddedTemplate:
                                return DramevioTableId.ClientCompanyDetails;
                            case DocumentType.PlacementEmbeddedTemplate:
                                return DramevioTableId.DocumentTemplates;
                        }
                    }

                    // Reached by any type not handled above, including embedded types when the
                    // flag is false, because the inner switch has no default.
                    return DramevioTableId.None;
            }
        }

        /// <summary>
        /// Only five tables have a search area and all others throw NotImplementedException. The
        /// Job area comes from PositionSpecDetails, not PositionDetails.
        /// </summary>
        public static DramevioSearchArea TableIdToSearchArea(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.PersonDetails:
                    return DramevioSearchArea.Person;
                case DramevioTableId.AccountingDetails:
                    return DramevioSearchArea.Account;
                case DramevioTableId.AllocationDetails:
                    return DramevioSearchArea.Allocation;
                case DramevioTableId.ShortlistDetails:
                    return DramevioSearchArea.Shortlist;
                case DramevioTableId.PositionSpecDetails:
                    return DramevioSearchArea.Job;
                default:
                    throw new NotImplementedException(
                        "DramevioEnumHelper.TableIdToSearchArea was passed a table id that is not supported");
            }
        }

        /// <summary>
        /// Inverse of TableIdToSearchArea for its five areas; it also accepts None and returns the
        /// None table, which the forward method would reject.
        /// </summary>
        public static DramevioTableId SearchAreaToTableId(DramevioSearchArea searchArea)
        {
            switch (searchArea)
            {
                case DramevioSearchArea.Person:
                    return DramevioTableId.PersonDetails;
                case DramevioSearchArea.Account:
                    return DramevioTableId.AccountingDetails;
                case DramevioSearchArea.Allocation:
                    return DramevioTableId.AllocationDetails;
                case DramevioSearchArea.Shortlist:
                    return DramevioTableId.ShortlistDetails;
                case DramevioSearchArea.Job:
                    return DramevioTableId.PositionSpecDetails;
                case DramevioSearchArea.None:
                    return DramevioTableId.None;
                default:
                    throw new NotImplementedException(
                        "DramevioEnumHelper.SearchAreaToTableId was passed a table id that is not supported");
            }
        }

        /// <summary>
        /// Many levels collapse into one submission level, so the mapping loses information. For
        /// example, Invoice becomes Separation, and SubmissionLevelToCompliantLevel turns that back
        /// into Placement.
        /// </summary>
        public static PersonSubmissionLevelRecordType CompliantLevelToSubmissionLevel(CompliantLevel compliantLevel)
        {
            switch (compliantLevel)
            {
                case CompliantLevel.None:
                case CompliantLevel.Person:
                case CompliantLevel.Cv:
                case CompliantLevel.Removed:
                    return PersonSubmissionLevelRecordType.Applicant;
                case CompliantLevel.Shortlist:
                    return PersonSubmissionLevelRecordType.Allocated;
                case CompliantLevel.Indexer:
                    return PersonSubmissionLevelRecordType.Active;
                case CompliantLevel.Client:
                    return PersonSubmissionLevelRecordType.FinalAcceptance;
                case CompliantLevel.Job:
                    return PersonSubmissionLevelRecordType.Working;
                case CompliantLevel.Placement:
                case CompliantLevel.Invoice:
                case CompliantLevel.Bill:
                case CompliantLevel.Paid:
                    return PersonSubmissionLevelRecordType.Separation;
                default:
                    throw new ArgumentOutOfRangeException(nameof(compliantLevel), compliantLevel, null);
            }
        }

        /// <summary>
        /// Applicant, Allocated, Active, FinalAcceptance, Working and Separation round-trip through
        /// CompliantLevelToSubmissionLevel. Presented, Placed and Placement do not: Presented
        /// becomes Shortlist, which maps back to Allocated.
        /// </summary>
        public static CompliantLevel SubmissionLevelToCompliantLevel(PersonSubmissionLevelRecordType submissionLevel)
        {
            switch (submissionLevel)
            {
                case PersonSubmissionLevelRecordType.Applicant:
                    return CompliantLevel.None;
                case PersonSubmissionLevelRecordType.Presented:
                case PersonSubmissionLevelRecordType.Allocated:
                    return CompliantLevel.Shortlist;
                case PersonSubmissionLevelRecordType.Active:
                case PersonSubmissionLevelRecordType.Placed:
                    return CompliantLevel.Indexer;
                case PersonSubmissionLevelRecordType.FinalAcceptance:
                case PersonSubmissionLevelRecordType.Placement:
                    return CompliantLevel.Client;
                case PersonSubmissionLevelRecordType.Working:
                    return CompliantLevel.Job;
                case PersonSubmissionLevelRecordType.Separation:
                    return CompliantLevel.Placement;
                default:
                    throw new ArgumentOutOfRangeException(nameof(submissionLevel), submissionLevel, null);
            }
        }

        /// <summary>
        /// Builds a new list on every call, so callers may reorder or modify it without affecting
        /// later calls; the order is Onsite, Both, Remote.
        /// </summary>
        public static List<WorkLocationArrangement> GetWorkLocationArrangementOrderedList()
        {
            return new List<WorkLocationArrangement>
            {
                WorkLocationArrangement.Onsite,
                WorkLocationArrangement.Both,
                WorkLocationArrangement.Remote
            };
        }
    }
}
