using System.Collections.Generic;
using System.IO;

namespace Ixledor.Common.Lib.Infrastructure.TemplateMerge
{
    /// <summary>
    /// A Word merge field by name with the value it is merged with: text, HTML or a Word document,
    /// or for a template field the Word documents that replace its paragraph.
    /// </summary>
    public class WordMergeField
    {
        private const string TemplateNamePrefix = "Template_";

        public WordMergeField(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Template fields are named with the case-sensitive "Template_" prefix, as in the
        /// document's field instruction.
        /// </summary>
        public bool IsTemplate => Name.StartsWith(TemplateNamePrefix);

        public MergeFieldContentValue MergeFieldContentValue { get; set; }

        public IList<Stream> WordDocumentValues { get; set; }
    }
}
