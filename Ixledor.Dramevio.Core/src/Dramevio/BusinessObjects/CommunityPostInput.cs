/*
 * Holds the extra content of a post (attachments, audience group and user links, linked records, a
 * hyperlink and an image) and computes what changed between two such inputs. The copy constructors
 * build new lists, so editing the copy leaves the source lists untouched, while HyperLink and
 * PostedImage remain shared references. GetDeletedInput and GetInsertedInput each build a fresh
 * input that holds only the removed or the added parts.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CommunityPostInput : ICommunityPostInput
    {
        public CommunityPostInput(ICommunityPostInput item = null)
        {
            // With no source, the lists start empty and HyperLink and PostedImage stay null. If a
            // source list is null, the List constructor throws.
            if (item == null)
            {
                Attachments = new List<IFileAttachment>();
                AudienceGroupLinks = new List<ICommunityPostLink>();
                AudienceUserLinks = new List<ICommunityPostLink>();
                LinkRecords = new List<ICommunityPostLink>();
                return;
            }

            Attachments = new List<IFileAttachment>(item.Attachments);
            AudienceGroupLinks = new List<ICommunityPostLink>(item.AudienceGroupLinks);
            AudienceUserLinks = new List<ICommunityPostLink>(item.AudienceUserLinks);
            LinkRecords = new List<ICommunityPostLink>(item.LinkRecords);
            HyperLink = item.HyperLink;
            PostedImage = item.PostedImage;
        }

        public IList<IFileAttachment> Attachments { get; set; }
        public IList<ICommunityPostLink> AudienceGroupLinks { get; set; }
        public IList<ICommunityPostLink> AudienceUserLinks { get; set; }
        public ICommunityPostLink HyperLink { get; set; }
        public IList<ICommunityPostLink> LinkRecords { get; set; }
        public IFileAttachment PostedImage { get; set; }

        /// <summary>
        /// Copies the same way as the constructor above, taking the values from a post node
        /// instead.
        /// </summary>
        public CommunityPostInput(ICommunityPostNode item)
        {
            if (item == null)
            {
                Attachments = new List<IFileAttachment>();
                AudienceGroupLinks = new List<ICommunityPostLink>();
                AudienceUserLinks = new List<ICommunityPostLink>();
                LinkRecords = new List<ICommunityPostLink>();
                return;
            }
            Attachments = new List<IFileAttachment>(item.Attachments);
            AudienceGroupLinks = new List<ICommunityPostLink>(item.AudienceGroupLinks);
            AudienceUserLinks = new List<ICommunityPostLink>(item.AudienceUserLinks);
            LinkRecords = new List<ICommunityPostLink>(item.LinkRecords);
            HyperLink = item.HyperLink;
            PostedImage = item.PostedImage;
        }

        private static TInterface GetInsertedItem<TInterface>(TInterface initialItem, TInterface finalItem)
            where TInterface : class
        {
            // A single item counts as inserted only if the final item is non-null and a different
            // reference. Initial A and final B give B; A and A, or B and null, give null.
            return finalItem == null || ReferenceEquals(initialItem, finalItem) ? null : finalItem;
        }

        private static IEnumerable<TInterface> GetInsertedItems<TInterface>(IList<TInterface> initialItems, IList<TInterface> finalItems)
            where TInterface : class
        {
            // Except uses the element type's default equality and yields distinct items. For
            // example, initial [a, b] and final [b, c, c] give [c].
            return finalItems.Except(initialItems);
        }

        private static TInterface GetDeletedItem<TInterface>(TInterface initialItem, TInterface finalItem)
            where TInterface : class
        {
            // Mirrors GetInsertedItem. Initial A and final B give A; A and A, or null and B, give
            // null.
            return initialItem == null || ReferenceEquals(initialItem, finalItem) ? null : initialItem;
        }

        private static IEnumerable<TSource> GetDeletedItems<TSource>(IList<TSource> initialItems, IList<TSource> finalItems)
        {
            // Yields the distinct items of the initial list that are not in the final list. For
            // example, [a, b] against [b, c] gives [a].
            return initialItems.Except(finalItems);
        }

        /// <summary>
        /// Both inputs and all their lists must be non-null. Lists are compared by equality through
        /// Except, but HyperLink and PostedImage are compared by reference, so an equal but
        /// separate object counts as removed.
        /// </summary>
        public static ICommunityPostInput GetDeletedInput(ICommunityPostInput initialItem, ICommunityPostInput finalItem)
        {
            // The parameterless call resolves to the optional-parameter constructor, and the
            // initializer then replaces its empty lists.
            return new CommunityPostInput
            {
                Attachments = new List<IFileAttachment>(GetDeletedItems(initialItem.Attachments, finalItem.Attachments)),
                AudienceGroupLinks = new List<ICommunityPostLink>(GetDeletedItems(initialItem.AudienceGroupLinks, finalItem.AudienceGroupLinks)),
                AudienceUserLinks = new List<ICommunityPostLink>(GetDeletedItems(initialItem.AudienceUserLinks, finalItem.AudienceUserLinks)),
                LinkRecords = new List<ICommunityPostLink>(GetDeletedItems(initialItem.LinkRecords, finalItem.LinkRecords)),
                HyperLink = GetDeletedItem(initialItem.HyperLink, finalItem.HyperLink),
                PostedImage = GetDeletedItem(initialItem.PostedImage, finalItem.PostedImage)
            };
        }

        /// <summary>
        /// Counterpart of GetDeletedInput: a replaced hyperlink or image shows up here as the new
        /// value and there as the old one.
        /// </summary>
        public static ICommunityPostInput GetInsertedInput(ICommunityPostInput initialItem, ICommunityPostInput finalItem)
        {
            return new CommunityPostInput
            {
                Attachments = new List<IFileAttachment>(GetInsertedItems(initialItem.Attachments, finalItem.Attachments)),
                AudienceGroupLinks = new List<ICommunityPostLink>(GetInsertedItems(initialItem.AudienceGroupLinks, finalItem.AudienceGroupLinks)),
                AudienceUserLinks = new List<ICommunityPostLink>(GetInsertedItems(initialItem.AudienceUserLinks, finalItem.AudienceUserLinks)),
                LinkRecords = new List<ICommunityPostLink>(GetInsertedItems(initialItem.LinkRecords, finalItem.LinkRecords)),
                HyperLink = GetInsertedItem(initialItem.HyperLink, finalItem.HyperLink),
                PostedImage = GetInsertedItem(initialItem.PostedImage, finalItem.PostedImage)
            };
        }
    }
}
