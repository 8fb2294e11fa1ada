/*
 * Wraps one item window, with its caption, editor object, and Activate and Close.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IInspector : IBaseObject
    {
        string Caption { get; }
        object WordEditor { get; }

        void Activate();
        void Close();
    }
}
