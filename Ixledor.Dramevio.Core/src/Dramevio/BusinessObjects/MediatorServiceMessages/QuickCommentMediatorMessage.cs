/*
 * Asks for a quick-comment action on one table. Which constructor is used decides whether the
 * message adds a comment from a template or opens comment management.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Comments.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class QuickCommentMediatorMessage : BaseMediatorMessage
    {
        /// <summary>
        /// Sets the action to AddComment with the given template.
        /// </summary>
        public QuickCommentMediatorMessage(DramevioTableId tableId, ICommentTemplate commentTemplate)
        {
            TableId = tableId;
            CommentTemplate = commentTemplate;
            ActionType = QuickCommentMediatorActionType.AddComment;
        }

        /// <summary>
        /// Sets the action to ManageComments. CommentTemplate stays null in this case.
        /// </summary>
        public QuickCommentMediatorMessage(DramevioTableId tableId)
        {
            TableId = tableId;
            ActionType = QuickCommentMediatorActionType.ManageComments;
        }

        public QuickCommentMediatorActionType ActionType { get; private set; }
        public DramevioTableId TableId { get; private set; }
        public ICommentTemplate CommentTemplate { get; private set; }

        public bool CreateQuickComment { get; set; }
    }
}
