using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Ixledor.Integrations.Microsoft.Word.Extension
{
    /// <summary>
    /// Rewrites the external relationship targets of an Office package that are not valid URIs,
    /// so the package can be opened.
    /// </summary>
    public static class UriFixer
    {
        private static readonly XNamespace RelationshipsNamespace = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>
        /// The stream must be readable, writable and seekable. Each external target that does not
        /// parse as a URI is replaced with the URI the handler returns for it.
        /// </summary>
        public static void FixInvalidUri(Stream fs, Func<string, Uri> invalidUriHandler)
        {
            using (var zipArchive = new ZipArchive(fs, ZipArchiveMode.Update, true))
            {
                foreach (var entry in zipArchive.Entries.Where(i => i.FullName.EndsWith(".rels", StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    XDocument relationships;
                    using (var entryStream = entry.Open())
                    {
                        relationships = XDocument.Load(entryStream);
                    }

                    var isChanged = false;
                    foreach (var relationship in relationships.Descendants(RelationshipsNamespace + "Relationship")
                                 .Where(i => (string)i.Attribute("TargetMode") == "External"))
                    {
                        var target = relationship.Attribute("Target");
                        if (target == null || Uri.TryCreate(target.Value, UriKind.RelativeOrAbsolute, out _))
                        {
                            continue;
                        }

                        target.Value = invalidUriHandler(target.Value).ToString();
                        isChanged = true;
                    }

                    if (!isChanged)
                    {
                        continue;
                    }

                    using (var entryStream = entry.Open())
                    {
                        entryStream.SetLength(0);
                        relationships.Save(entryStream);
                    }
                }
            }
        }
    }
}
