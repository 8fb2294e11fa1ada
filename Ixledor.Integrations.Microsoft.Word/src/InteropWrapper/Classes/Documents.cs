/*
 * Wraps Word's Documents COM collection. Count and enumeration are delegated to the underlying COM
 * object. Open boxes its arguments into objects passed by ref, as the COM signature requires, and
 * wraps the returned document in a Document.
 */
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces;
using System.Collections;

using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes;


namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes
{
    public class Documents : BaseObject, IDocuments, IEnumerable
    {
        public Documents(object comObject) : base(comObject)
        {

        }

        public int Count
        {
            get
            { 
                return ComObject.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return ItemWrapperFactory.GetEnumeratorWrapper(ComObject);
        }

        public IDocument Open(string fileName, bool readOnly = false)
        {
            object file = fileName;
            // The second positional argument is sent as null, so readOnly lands in the third
            // position of Word's Open parameter order.
            object oMissing = null;
            object isReadOnly = readOnly;

            return new Document(ComObject.Open(ref file, ref oMissing, ref isReadOnly));
        }
    }
}
