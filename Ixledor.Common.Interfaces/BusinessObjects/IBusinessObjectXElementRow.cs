using System.Xml.Linq;

namespace Ixledor.Common.Interfaces.BusinessObjects
{
    /// <summary>
    /// A business object that writes itself as one row of an XML parameter.
    /// </summary>
    public interface IBusinessObjectXElementRow
    {
        XElement GetXElementRow();
    }
}
