/*
 * Converts community posts between the select row, the business object and the DTO. RecordAreaType
 * is a byte in the data shapes and a CommunityPostArea on the object. The poster's first and last
 * names are display data read only from the select row; the DTO carries just PostedByUserId.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class CommunityPostAdaptor : CommonWorkspaceAdaptor<ICommunityPost, ICommunityPostSelectDto, ICommunityPostDto>
    {
		#region CreateBusinessObject

        /// <summary>
        /// The byte-to-enum cast of RecordAreaType does no range check, so an unknown area code is
        /// kept as an unnamed value.
        /// </summary>
        public override ICommunityPost CreateBusinessObject(ICommunityPostSelectDto item)
		{
            return new CommunityPost
            {
				RecordAreaType = (CommunityPostArea)item.RecordAreaType,
				ParentCommunityPostId = item.ParentCommunityPostId,
				PostedByUserId = item.PostedByUserId,
				CategoryListItemId = item.CategoryListItemId,
				Text = item.Text,
				IsViewRestricted = item.IsViewRestricted,
				IsPinned = item.IsPinned,
				PostedByUserFirstName = item.PostedByUserFirstName,
				PostedByUserLastName = item.PostedByUserLastName
            };
		}

		#endregion

		#region CreateBusinessObjectFromDto

        /// <summary>
        /// Copies the same seven fields that CreateDataTransferObject writes, so a post survives a
        /// DTO round trip except for the poster's names.
        /// </summary>
        public override ICommunityPost CreateBusinessObjectFromDto(ICommunityPostDto item)
        {
            return new CommunityPost
            {
				RecordAreaType = (CommunityPostArea)item.RecordAreaType,
				ParentCommunityPostId = item.ParentCommunityPostId,
				PostedByUserId = item.PostedByUserId,
				CategoryListItemId = item.CategoryListItemId,
				Text = item.Text,
				IsViewRestricted = item.IsViewRestricted,
				IsPinned = item.IsPinned
            };
        }

		#endregion

		#region CreateDataTransferObject

		public override ICommunityPostDto CreateDataTransferObject(ICommunityPost item)
		{
			return new DataTransferObjects.CommunityPostDto
			{
				RecordAreaType = (byte)item.RecordAreaType,
				ParentCommunityPostId = item.ParentCommunityPostId,
				PostedByUserId = item.PostedByUserId,
				CategoryListItemId = item.CategoryListItemId,
				Text = item.Text,
				IsViewRestricted = item.IsViewRestricted,
				IsPinned = item.IsPinned
			};
		}

		#endregion
	}
}
