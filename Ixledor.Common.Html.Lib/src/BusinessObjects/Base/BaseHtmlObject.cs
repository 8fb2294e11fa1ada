/*
 * Holds the optional id and CSS class shared by rendered elements. Each is turned into an
 * attribute fragment with a leading space, or into an empty string when null or empty.
 */
namespace Ixledor.Common.Html.Lib.BusinessObjects.Base
{
    public abstract class BaseHtmlObject
    {
        protected BaseHtmlObject(string className)
        {
            ClassName = className;
        }

        public string Id { get; set; }

        protected string ClassName { get; private set; }


        protected string IdAssignment => string.IsNullOrEmpty(Id) ? "" : $" Id=\"{Id}\"";

        protected string ClassAssignment => string.IsNullOrEmpty(ClassName) ? "" : $" class=\"{ClassName}\"";
    }
}
