/*
 * Wraps a Word MailMerge COM object that can only be created inside this assembly, and passes just
 * the data source path to the COM OpenDataSource call.
 */
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes
{
    public class MailMerge : BaseObject, IMailMerge 
    {
        internal MailMerge(object comObject)
            : base(comObject)
        {

        }

        public void OpenDataSource(string pathDataSource)
        {
            ComObject.OpenDataSource(pathDataSource);
        }
 
    }
}
