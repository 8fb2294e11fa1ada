/*
 * Manages records of the IndustryRecordLink table on top of a generic business-object manager that
 * holds the items and workspaces. Every constructor ends in the last one, which passes the DAO and
 * adaptor to the base, keeps the DAO for typed queries and sets the table id. Lookups are passed
 * through the base's RunToAdaptor and RunToListAdaptor wrappers. OrderItems regroups the held
 * items by link type. CommitAllLinks either commits every workspace to the database or commits
 * them without saving, and then clears the stashed items.
 */
using System.Collections.Generic;
using System.Linq;

using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.Validators;

using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;


namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Business logic IndustryRecordLink manager
    /// </summary>    
    public class IndustryRecordLinkManager : BaseBusinessObjectManager<IIndustryRecordLink, IndustryRecordLink, IIndustryRecordLinkSelectDto, IIndustryRecordLinkDto>,
        IIndustryRecordLinkManager
    {
        /// <summary>
        /// The same instance handed to the base constructor, kept here so the typed SelectFirst and
        /// Select queries can be called on it.
        /// </summary>
        private readonly IIndustryRecordLinkDao _dao;

        #region Constructors

        /// <summary>
        /// Constructor for IndustryRecordLinkManager
        /// </summary>
        public IndustryRecordLinkManager() :
            this(new IndustryRecordLinkDao(null), new IndustryRecordLinkAdaptor(), null, null)
        {
        }

        /// <summary>
        /// Constructor for IndustryRecordLinkManager
        /// </summary>
        public IndustryRecordLinkManager(IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) :
            this(null, dataProxy, managerOptionMode)
        {
        }

        /// <summary>
        /// Constructor for IndustryRecordLinkManager
        /// </summary>
        public IndustryRecordLinkManager(IUserProxy userProxy = null, 
            IDataProxy dataProxy = null,
            ManagerOptionMode? managerOptionMode = null) :
            this(new IndustryRecordLinkDao(dataProxy), new IndustryRecordLinkAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        /// Constructor for IndustryRecordLinkManager
        /// </summary>
        public IndustryRecordLinkManager(IIndustryRecordLinkDao dao,
            ICommonWorkspaceAdaptor<IIndustryRecordLink, IIndustryRecordLinkSelectDto, IIndustryRecordLinkDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null, 
            IUserProxy userProxy = null) :
            base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;

            // Marks the rows handled by this manager as belonging to the IndustryRecordLink table.
            TableId = (int)DramevioTableId.IndustryRecordLink;
        }

        #endregion Constructors

        /// <summary>
        /// SelectFirst
        /// </summary>
        public IIndustryRecordLink SelectFirst(int id)
        {
            return RunToAdaptor(() =>
            {
                return _dao.SelectFirst(id);
            });
        }
        
        /// <summary>
        /// Select
        /// </summary>
        public ICollection<IIndustryRecordLink> Select(DramevioTableId tableId, int recordId)
        {
            return RunToListAdaptor(() =>
            {
                // The DAO takes a plain integer table id, so the enum is cast here.
                return _dao.Select((int)tableId, recordId);
            });
        }

        /// <summary>
        /// OrderItems
        /// </summary>
        public void OrderItems()
        {
            // The three queries below are lazy and only run inside MergeItems, after
            // ClearAllLists. They therefore read this copied list and not whatever Items holds
            // after the clear.
            var linkList = Items.ToList();
            var mainList = linkList
                .Where(x => x.LinkType == IndustryRecordLinkType.MainPost)
                .OrderBy(x => x.Name);
            var specialList = linkList
                .Where(x => x.LinkType == IndustryRecordLinkType.ExtraPass)
                .OrderBy(x => x.Name);
            var subList = linkList
                .Where(x => x.LinkType == IndustryRecordLinkType.SubPost)
                .OrderBy(x => x.Name);

            // Merging in this order puts MainPost first, then ExtraPass, then SubPost, each sorted
            // by Name. For example, SubPost "A" and MainPost "B" end up as B, A. Items with any
            // other LinkType are not merged back.
            ClearAllLists();

            MergeItems(mainList);
            MergeItems(specialList);
            MergeItems(subList);
        }

        /// <summary>
        /// CommitAllLinks
        /// </summary>
        public void CommitAllLinks(bool isCommittingToDatabase)
        {
            if (isCommittingToDatabase)
            {
                CommitAll(true);
            }
            else
            {
                // Each pass always commits WorkSpaces[0], so the loop ends only if every
                // CommitNonSave call lowers WorkSpaceCount.
                while (WorkSpaceCount > 0)
                {
                    CommitNonSave(WorkSpaces[0]);
                }
            }

            // Runs after both the saving and the non-saving branch.
            ClearStashedItems();
        }

        /// <summary>
        /// GetDataValidator
        /// </summary>
        protected override IBaseDataValidator<IIndustryRecordLink> GetDataValidator()
        {
            // A new validator is built on each call and given this manager.
            return new IndustryRecordLinkValidator(this);
        }
    }
}
