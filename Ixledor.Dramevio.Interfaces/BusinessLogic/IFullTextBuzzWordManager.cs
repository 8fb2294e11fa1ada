using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IFullTextBuzzWordManager : IBaseBusinessObjectManager<IFullTextBuzzWord>
    {
            string ConvertBuzzWordToCode(string text);
        /// <summary>
        /// Reverse of ConvertBuzzWordToCode, longest code first; deleted items are not skipped
        /// here, so old codes still turn back into words.
        /// </summary>
        string ConvertCodeToBuzzword(string text);
}
}
