/*
 * Declares the header, the binding and id property names, the go-to and search display names, and
 * a table id object for a grid column.
 */
using System.Xml.Serialization;

namespace Ixledor.Common.Wpf.Interfaces.BusinessObjects
{
    public interface IIxledorGridColumn
    {
        object Header { get; set; }

        string BindingPropertyName { get; set; }

        string IdPropertyName { get; set; }

        string GoToDisplayName { get; set; }

        string SearchDisplayName { get; set; }

        object TableId { get; set; }
    }
}
