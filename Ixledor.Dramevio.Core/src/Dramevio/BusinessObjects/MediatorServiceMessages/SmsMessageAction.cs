/*
 * Three SMS actions, from InvokeSend 0 through OpenManagementView 2.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum SmsMessageAction
    {
        InvokeSend,

        RegisterSend,

        OpenManagementView
    }
}
