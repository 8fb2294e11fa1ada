/*
 * Adds person-specific checks to the main-record manager base: name validation against the
 * mandatory-field configuration, and duplicate detection for the person held in the current
 * workspace. The validation properties read the workspace item's Title, FirstName and LastName,
 * and IsNameValid combines all three. Duplicate detection shares the DuplicateRecords cache across
 * calls. GetPossibleDuplicateCount clears that cache, so the next GetPossibleDuplicateRecords call
 * queries the person manager again and rebuilds the list through SetupDuplicateRecordList. Without
 * a count call in between, GetPossibleDuplicateRecords returns the list it built last time.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    //Class is abstract to force implementation in the derived class,
    //i.e. a derived intermediate class needs to define the Person properties,
    //as the Person is an abstract class, and this class mandatory fields configuration
    public abstract class BaseMainRecordPersonSuperManager<TPersonBusinessObjectInterface, TMandatoryFieldsInterface>
        : BaseMainRecordSuperManager<TPersonBusinessObjectInterface, TMandatoryFieldsInterface>,
        IBaseMainRecordPersonSuperManager<TPersonBusinessObjectInterface, TMandatoryFieldsInterface>
        where TPersonBusinessObjectInterface : class, IPerson
        where TMandatoryFieldsInterface : class , IBaseMandatoryFieldPerson
    {
        /// <summary>
        /// Backing field for PersonManager, null until that property is first read.
        /// </summary>
        private IPersonManager _personManager;

        /// <summary>
        /// Holds no logic of its own and passes its dependencies to the base constructor, whose
        /// parameter order differs from this one; for example, mandatoryFields is passed there
        /// after recordOwnerManager.
        /// </summary>
        protected BaseMainRecordPersonSuperManager(
            IMainNewRecordCacheService cacheService,
            DramevioTableId dramevioTableId,
            IUserProxy userProxy,
            IDataProxy dataProxy,
            TMandatoryFieldsInterface mandatoryFields,
            IKeywordRecordLinkManager keywordRecordLinkManager, 
            IUserFieldValueManager userFieldValueManager, 
            IRecordSourceManager recordSourceManager,
            ICommentSuperManager commentSuperManager, 
            IDocumentSuperManager documentSuperManager,
            IRecordGroupLinkManager recordGroupLinkManager, 
            IRecordOwnerManager recordOwnerManager,
            IApplicantTypeLinkManager applicantTypeLinkManager,
            IBinaryDataHelper binaryDataHelper,
            int? communicationMethodIdPhone,
            int? communicationMethodIdMobile,
            int? communicationMethodIdEmail,
            int? communicationMethodIdWeb, 
            int? usersCurrencyId) :
                base(cacheService, dramevioTableId, userProxy, dataProxy, keywordRecordLinkManager, userFieldValueManager,
                     recordSourceManager, commentSuperManager, documentSuperManager, recordGroupLinkManager,
                     recordOwnerManager, mandatoryFields, binaryDataHelper, applicantTypeLinkManager, 
                     communicationMethodIdPhone, communicationMethodIdEmail, communicationMethodIdWeb, usersCurrencyId)
        {
        }

        /// <summary>
        /// Checks the current record against mandatory field configuration for a Title value.
        /// </summary>
        public bool IsTitleValid => !(String.IsNullOrEmpty(CurrentWorkSpace?.Item?.Title) && MandatoryFields.IsTitleRequired);

        /// <summary>
        /// Checks the current record against mandatory field configuration for a minimum FirstName value.
        /// </summary>
        public bool IsFirstNameValid => CurrentWorkSpace?.Item?.FirstName.IsMinimumLength(MandatoryFields.FirstNameMinimumLength, 1) == true;

        /// <summary>
        /// Checks the current record against mandatory field configuration for a minimum LastName value.
        /// </summary>
        public bool IsLastNameValid => CurrentWorkSpace?.Item?.LastName.IsMinimumLength(MandatoryFields.LastNameMinimumLength, 1) == true;

        /// <summary>
        /// Checks the current record against mandatory field configuration for Title, FirstName and LastName.
        /// </summary>
        public bool IsNameValid => IsTitleValid && IsFirstNameValid && IsLastNameValid;

        /// <summary>
        /// Resolved from the container on first read and kept, so later reads return the same
        /// instance; the duplicate methods below resolve their own instance instead of using this
        /// property.
        /// </summary>
        public IPersonManager PersonManager => _personManager ?? (_personManager = IoC.Resolve<IPersonManager>());

        /// <summary>
        /// Returns the count from the person manager and also resets duplicate state, which is why
        /// it is more than a plain query.
        /// </summary>
        public override int GetPossibleDuplicateCount()
        {
            var personManager = IoC.Resolve<IPersonManager>();

            // Clearing the cache here makes the next GetPossibleDuplicateRecords call fetch fresh
            // results for the current name and contact details.
            DuplicateRecords = null;
            IsDuplicateCheckRequired = true;

            // When there is no workspace or item, every argument passed is null.
            return personManager.SelectPossibleDuplicateCount(CurrentWorkSpace?.Item?.FirstName, CurrentWorkSpace?.Item?.LastName, CurrentWorkSpace?.Item?.DefaultTelephone, CurrentWorkSpace?.Item?.DefaultUrl, CurrentWorkSpace?.Item?.DefaultEmail);
        }

        public virtual ICollection<IPersonDuplicate> GetPossibleDuplicateRecords()
        {
            var personManager = IoC.Resolve<IPersonManager>();

            // A list built earlier is returned as it is, even if the workspace item's name or
            // contact details changed after it was built.
            if (DuplicateRecords != null)
            {
                return DuplicateRecords;
            }
         
            // Searches on the same five values the count uses, so the count and the list are built
            // from the same inputs.
            var possibleDuplicates = personManager.SelectPossibleDuplicate(
                CurrentWorkSpace?.Item?.FirstName,
                CurrentWorkSpace?.Item?.LastName,
                CurrentWorkSpace?.Item?.DefaultTelephone,
                CurrentWorkSpace?.Item?.DefaultUrl,
                CurrentWorkSpace?.Item?.DefaultEmail,
                false);

            // The built list also becomes the new cache, so repeated calls skip the query.
            return SetupDuplicateRecordList(possibleDuplicates);
        }

        /// <summary>
        /// Null means no list has been built yet. GetPossibleDuplicateCount sets it to null, and
        /// SetupDuplicateRecordList replaces it.
        /// </summary>
        protected List<IPersonDuplicate> DuplicateRecords { get; set; }

        /// <summary>
        /// Always replaces the cache with a new list. An empty input gives an empty, non-null
        /// cache, which later calls then return without querying. A null input throws when the
        /// foreach starts, after the cache has already been replaced.
        /// </summary>
        protected ICollection<IPersonDuplicate> SetupDuplicateRecordList(ICollection<IPerson> duplicatePeople)
        {
            DuplicateRecords = new List<IPersonDuplicate>();

            foreach (var item in duplicatePeople)
            {
                var duplicate = new PersonDuplicate
                {
                    Id = item.Id,
                    FirstName = item.FirstName,
                    LastName = item.LastName,
                    RegistrationType = item.RegistrationType,
                    JobTitle = item.JobTitle,
                    StatusColour = item.StatusColour,
                    RecordImagePermissionGroup = item.RecordImagePermissionGroup,
                };

                // A null Contacts collection on the source leaves the duplicate's Contacts unset.
                // A non-null collection, even an empty one, gets a new list of its own. Addresses
                // and Communications below follow the same rule.
                if (item.Contacts != null)
                {
                    duplicate.Contacts = new List<ICompanyContact>();

                    foreach (var contactItem in item.Contacts)
                    {
                        // Each element goes through Clone(true) into the duplicate's own list, so
                        // adding to or removing from that list leaves the source collection
                        // unchanged.
                        duplicate.Contacts.Add(contactItem.Clone(true));
                    }
                }

                if (item.Addresses != null)
                {
                    duplicate.Addresses = new List<IAddressLink>();

                    foreach (var addressItem in item.Addresses)
                    {
                        duplicate.Addresses.Add(addressItem.Clone(true));
                    }
                }

                if (item.Communications != null)
                {
                    duplicate.Communications = new List<ICommunication>();

                    foreach (var communication in item.Communications)
                    {
                        duplicate.Communications.Add(communication.Clone(true));
                    }
                }

                // Called only after the three sub-collections have been assigned, so it runs on a
                // fully populated duplicate before that duplicate joins the cache.
                duplicate.InitialiseSubItemIndexing();
                DuplicateRecords.Add(duplicate);
            }
            
            return DuplicateRecords;
        }
        
        /// <summary>
        /// This override and CaptureRecordSaveCache below only call the base implementation and add
        /// no behaviour of their own.
        /// </summary>
        protected override void CompleteWorkspaceData()
        {
            base.CompleteWorkspaceData();
        }

        protected override void CaptureRecordSaveCache()
        {
            base.CaptureRecordSaveCache();
        }
    }
}
