/*
 * Renders one CSS declaration as "name: value;". Subclasses set Name and either Value or an
 * override of GetValue. With UsePixelSuffix, a value of 12 gives "font-size: 12px;".
 */
namespace Ixledor.Common.Html.Lib.BusinessObjects.Base
{
    public abstract class BaseHtmlProperty
    {
        protected string Name { get; set; }

        protected string Value { get; set; }

        protected bool UsePixelSuffix { get; set; }

        public string Html
        {
            get { return $"{Name}: {GetValue()}{(UsePixelSuffix ? "px" : "")};"; }
        }

        protected virtual string GetValue()
        {
            return Value;
        }

    }
}
