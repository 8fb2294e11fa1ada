using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ITestDataSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Three untyped string slots with no fixed meaning.
        /// </summary>
        string Data1 { get; set; }
        string Data2 { get; set; }
        string Data3 { get; set; }
}
}
