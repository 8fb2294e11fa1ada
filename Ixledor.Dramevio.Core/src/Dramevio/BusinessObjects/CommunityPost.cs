/*
 * Represents one community post and orders posts through a single 64-bit key that packs pin state
 * and id. The other members are settable fields, plus values derived from the poster's names and
 * the current user.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Runtime.InteropServices;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CommunityPost : CommonBusinessObject, ICommunityPost
    {
        /// <summary>
        /// Id and IsPinned overlay bytes of UniqueId, so comparing UniqueId compares both at once.
        /// On a little-endian machine byte 7 is the top byte, so pin state outranks Id.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct CommunityPostSortKey : IComparable<CommunityPostSortKey>
        {
            [FieldOffset(0)]
            public int Id;

            [FieldOffset(7)]
            public bool IsPinned;

            [FieldOffset(0)]
            public ulong UniqueId;

            public CommunityPostSortKey(int id, bool isPinned)
            {
                // Zeroes all eight bytes first so that bytes 4 to 6 stay zero. Assigning this
                // after Id and IsPinned would wipe both.
                UniqueId = 0;
                Id = id;
                IsPinned = isPinned;
            }

            public int CompareTo(CommunityPostSortKey communityPostKey)
            {
                return UniqueId.CompareTo(communityPostKey.UniqueId);
            }
        }

        /// <summary>
        /// Sorts unpinned posts by Id, then pinned posts by Id. For example, Id 5 unpinned gives
        /// key 5, while Id 3 pinned gives 0x0100000000000003, so Id 5 comes first. A negative Id
        /// reads as a large unsigned value and sorts after positive ids with the same pin state.
        /// </summary>
        public int CompareTo(ICommunityPost other)
        {
            var currentItem = new CommunityPostSortKey(Id, IsPinned);
            var other2 = new CommunityPostSortKey(other.Id, other.IsPinned);
            return currentItem.CompareTo(other2);
        }

        public CommunityPostArea RecordAreaType { get; set; }

        public int? ParentCommunityPostId { get; set; }

        public int PostedByUserId { get; set; }

        public int? CategoryListItemId { get; set; }

        public string Text { get; set; }

        public bool HasText => !string.IsNullOrWhiteSpace(Text);
        public bool IsViewRestricted { get; set; }
        public bool IsPinned { get; set; }

        public string PostedByUserFirstName { get; set; }

        public string PostedByUserLastName { get; set; }

        public bool IsLocalVersion { get; set; }

        /// <summary>
        /// Reads the current user's id from the static proxy on each access, so the result can
        /// change if that user changes.
        /// </summary>
        public bool IsOwnPost => PostedByUserId == StaticUserProxy.UserProxy.User.Id;

        public string PostedByUserInitials => PersonNameHelper.Initials(PostedByUserFirstName, PostedByUserLastName);

        public string PostedByUserName => PersonNameHelper.FullName(PostedByUserFirstName, PostedByUserLastName);
    }
}
