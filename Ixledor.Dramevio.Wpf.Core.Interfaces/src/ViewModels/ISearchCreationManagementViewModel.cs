/*
 * Exposes a flag-action call taking status flags, an int list and an optional include-or-exclude
 * value, plus three SetLoading overloads and SetLoadingComplete.
 */
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> The search management state. </summary>
    public interface ISearchCreationManagementViewModel
    {
        void ProcessFlagAction(List<SearchResultStatus> flags, List<int> flagsInt, Common.Lib.Enums.SearchValueType? flagsOption);

        void SetLoading();

        void SetLoading(bool isLoading);

        void SetLoading(string langLoadingMessage);

        void SetLoadingComplete();
    }
}
