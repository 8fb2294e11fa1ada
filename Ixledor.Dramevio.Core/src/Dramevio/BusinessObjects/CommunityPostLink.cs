/*
 * Represents a link attached to a community post that points either at a record (a table id plus a
 * record id) or at a hyperlink, and carries copies of that record's display fields. The
 * search-result constructor fills the record side. The LinkType and HyperlinkUri setters both
 * write CommunicationType, so whichever is set last decides its value. Name, Description and
 * Initials are derived from the copied fields according to AssociatedTableId. IsAudienceValid and
 * IsAccessGroupValid check the current user against the linked user, user group or access group,
 * and GetXElementRow flattens the stored link columns into one XML row.
 */
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Common.Lib.Attributes;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    ///     Community Post Link
    /// </summary>
    public class CommunityPostLink : CommonBusinessObject, ICommunityPostLink
    {


        /// <summary>
        /// Create instance
        /// </summary>
        public CommunityPostLink() { }
        #region Constructor

        /// <summary>
        ///     Constructor with search global.
        /// </summary>
        /// <param name="searchGlobal"></param>
        public CommunityPostLink(ISearchGlobal searchGlobal)
        {
            // Record links take their target from the search result's table and record id. Setting
            // LinkType to Record leaves CommunicationType untouched, because the setter only
            // reacts to Hyperlink.
            AssociatedTableId = searchGlobal.TableId;
            AssociatedRecordId = searchGlobal.RecordId;
            LinkType = CommunityPostLinkType.Record;

            // Name, Description and Initials are later derived from these copied values rather
            // than from the search result.
            CompanyName = searchGlobal.CompanyName;
            FirstName = searchGlobal.FirstName;
            LastName = searchGlobal.LastName;
            IndustryListItemName = searchGlobal.IndustryListItemName;
            JobTitle = searchGlobal.JobTitle;
            RecordImagePermissionGroup = searchGlobal.RecordImagePermissionGroup;
            StatusColour = searchGlobal.StatusColour;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Community Post Id
        /// </summary>
        public int CommunityPostId { get; set; }

        /// <summary>
        /// Backing field for HyperlinkUri, so the setter can recompute CommunicationType on every
        /// assignment.
        /// </summary>
        private string _hyperlinkUri;

        private CommunityPostLinkType _linkType;

        /// <summary>
        ///     Community Post Link Type
        /// </summary>
        public CommunityPostLinkType LinkType
        {
            get { return _linkType; }
            set
            {
                _linkType = value;

                // Site is set only when no URI has been assigned yet, so a type already derived
                // from an earlier HyperlinkUri is kept. A later HyperlinkUri assignment overwrites
                // this value.
                if (HyperlinkUri == null && _linkType == CommunityPostLinkType.Hyperlink)
                {
                    CommunicationType = CommunicationMethodSystemType.Site;
                }
            }
        }

        /// <summary>
        ///     Associated record table id
        /// </summary>
        public DramevioTableId? AssociatedTableId { get; set; }

        /// <summary>
        ///     Associated record id
        /// </summary>
        public int? AssociatedRecordId { get; set; }

        /// <summary>
        ///     Hyperlink text
        /// </summary>
        public string HyperlinkText { get; set; }

        /// <summary>
        ///     Hyperlink to webpage
        /// </summary>
        public string HyperlinkUri
        {
            get { return _hyperlinkUri; }
            set
            {
                _hyperlinkUri = value;
                // CommunicationType is recomputed on every assignment, including null, with Site
                // passed as the second argument. This replaces anything the LinkType setter chose.
                CommunicationType = DramevioHelper.UrlToCommunicationWebSystemType(_hyperlinkUri, CommunicationMethodSystemType.Site);
            }
        }

        /// <summary>
        ///     Restricted to specific the access user group
        /// </summary>
        public int? AccessUserGroupId { get; set; }


        /// <summary>
        ///     Working Company Name
        /// </summary>
        public string CompanyName { get; set; }


        /// <summary>
        ///     Working Person First Name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        ///     Working Person Last Name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        ///     Working Industry List Item Name
        /// </summary>
        public string IndustryListItemName { get; set; }

        /// <summary>
        ///     Working Job Title
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        ///     Display image permission group
        /// </summary>
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        ///     Status colour
        /// </summary>
        public int? StatusColour { get; set; }

        /// <summary>
        ///     Communication type of the hyperlink
        /// </summary>
        public CommunicationMethodSystemType CommunicationType { get; private set; }
        
        /// <summary>
        ///     Record's description
        /// </summary>
        public string Description
        {
            get
            {
                // A null AssociatedTableId (as after the parameterless constructor) or any table
                // not listed falls through to null.
                switch (AssociatedTableId)
                {
                    // People and company contacts are described by job title, companies by
                    // industry, and jobs and placements by company name.
                    case DramevioTableId.Person:
                    case DramevioTableId.CompanyContact:
                        return JobTitle;
                    case DramevioTableId.Company:
                        return IndustryListItemName;
                    case DramevioTableId.Job:
                    case DramevioTableId.Placement:
                        return CompanyName;
                }

                return null;
            }
        }

        /// <summary>
        ///     Cached two letter initials
        /// </summary>
        private string _initials;

        /// <summary>
        ///     Name's corresponding two letter initials
        /// </summary>
        public string Initials
        {
            get
            {
                // A null or empty cached value counts as uncached, so a link whose initials come
                // out empty is recomputed on each read. Once the cache is non-empty it is kept,
                // even if the names or AssociatedTableId change later.
                if (!string.IsNullOrEmpty(_initials))
                {
                    return _initials;
                }

                switch (AssociatedTableId)
                {
                    case DramevioTableId.Person:
                    case DramevioTableId.CompanyContact:
                    case DramevioTableId.Placement:
                        // Placements take initials from the person's names, while Description for
                        // a placement shows the company name.
                        _initials = PersonNameHelper.Initials(FirstName, LastName);
                        break;
                    case DramevioTableId.Company:
                    case DramevioTableId.Job:
                        // Companies and jobs pass the company name alone, with an empty second
                        // name.
                        _initials = PersonNameHelper.Initials(CompanyName, string.Empty);
                        break;
                }

                // The result is null for tables not listed, because _initials stays unset.
                return _initials;
            }
        }

        /// <summary>
        ///     Record's name
        /// </summary>
        public string Name
        {
            get
            {
                // Jobs are named by JobTitle but take their Initials from CompanyName. Tables not
                // listed give null.
                switch (AssociatedTableId)
                {
                    case DramevioTableId.Person:
                    case DramevioTableId.CompanyContact:
                    case DramevioTableId.Placement:
                        return PersonNameHelper.FullName(FirstName, LastName);
                    case DramevioTableId.Company:
                        return CompanyName;
                    case DramevioTableId.Job:
                        return JobTitle;
                }

                return null;
            }
        }

        /// <summary>
        ///     Indicates whether or not CommunityPost is in the audience for the people component
        /// </summary>
        public bool IsAudienceValid
        {
            get
            {
                // The current user is read before any branch, so it must be available even for
                // links whose result doesn't depend on it.
                var userId = StaticUserProxy.UserProxy.User.Id;

                if (AssociatedTableId == DramevioTableId.User)
                {
                    // A null AssociatedRecordId never equals the user id, so such a link is
                    // outside the audience.
                    return AssociatedRecordId == userId;
                }

                // A user-group link without a record id skips this check and falls through to
                // true.
                if ((AssociatedTableId == DramevioTableId.UserGroup) && AssociatedRecordId.HasValue)
                {
                    // Tests membership of the single linked group, passing true as the helper's
                    // third argument.
                    return UserGroupHelper.IsUserIdInAnyGroupId(userId, new[] { AssociatedRecordId.Value }, true);
                }

                // Links to other tables, and links with no table, pass the audience check.
                return true;
            }
        }

        /// <summary>
        ///     Indicates whether or not CommunityPost is in the access group
        /// </summary>
        public bool IsAccessGroupValid
        {
            get
            {
                // No access group means unrestricted; otherwise the helper decides, called with
                // false.
                return !AccessUserGroupId.HasValue || UserGroupHelper.UserInAccessGroup(AccessUserGroupId, false);
            }
        }

        /// <summary>
        /// Get xml of select user records
        /// </summary>
        /// <returns> XElement </returns>
        public XElement GetXElementRow()
        {
            // Only the base audit fields and the link's own columns are written. Display fields,
            // AccessUserGroupId and CommunicationType are left out of the row.
            return new XElement(
                "Row",
                XmlParameterHelper.GetXAttribute("Id", Id),
                XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                XmlParameterHelper.GetXAttribute("CommunityPostId", CommunityPostId),
                XmlParameterHelper.GetXAttribute("LinkType", LinkType),
                XmlParameterHelper.GetXAttribute("AssociatedTableId", AssociatedTableId),
                XmlParameterHelper.GetXAttribute("AssociatedRecordId", AssociatedRecordId),
                XmlParameterHelper.GetXAttribute("HyperlinkText", HyperlinkText),
                XmlParameterHelper.GetXAttribute("HyperlinkUri", HyperlinkUri));
        }

        #endregion
    }
}
