namespace Ixledor.Common.Lib.Infrastructure.Mime
{
    /// <summary>
    /// A file type as MimeTypesHelper recognises it.
    /// </summary>
    public class MimeFileType
    {
        public MimeFileType(string defaultFileExtension)
        {
            DefaultFileExtension = defaultFileExtension;
        }

        /// <summary>
        /// The extension without its dot, e.g. "png".
        /// </summary>
        public string DefaultFileExtension { get; }
    }
}
