/*
 * Three small enums for record feature messages: notification duration, predefined notification
 * ids and semi-modal actions.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum ActionNotificationDurationType
    {
        ShortNotification,
        Manual
    }


    /// <summary>
    /// Custom takes 0, so the predefined ids run from 1 to 12 and a default-initialised value reads
    /// as Custom.
    /// </summary>
    public enum ActionNotificationMessageId
    {
        Custom = 0,//do not use for predefined actions
        QuickCommentAdded,
        PreferencesSaved,
        AddedToCvMarketing,
        JobAutoClosed,
        ClientFeedbackSent,
        AppointmentSaved,
        AppointmentCreatedForYou,
        GroupsAssigned,
        RecordShared,
        PostedToCommunityFeed,
        PostedToNoticeBoard,
        DocumentAttached,
    }

    public enum SemiModalAction
    {
        RaiseSemiModal,
        Close
    }
}
