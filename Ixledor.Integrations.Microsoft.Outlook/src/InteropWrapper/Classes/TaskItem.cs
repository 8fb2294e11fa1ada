/*
 * Hands its COM object to BaseBasicEntryItem, which supplies all behaviour; only code in this
 * assembly can construct it.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class TaskItem : BaseBasicEntryItem, Interfaces.ITaskItem
    {
        internal TaskItem(object comObject, Interfaces.IApplication application) : base(comObject, application) { }
    }
}
