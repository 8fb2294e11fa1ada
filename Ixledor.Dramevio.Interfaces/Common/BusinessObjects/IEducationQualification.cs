using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IEducationQualification : ICommonBusinessObject
    {
            /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }
}
}
