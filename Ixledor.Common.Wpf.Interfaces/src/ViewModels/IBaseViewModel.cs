/*
 * Declares the common view model surface: property change notification, display name, a Guid
 * identity, creation time, and hooks for focus moves and for being in view.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IBaseViewModel
    {
        event PropertyChangedEventHandler PropertyChanged;

        string DisplayName { get; set; }

        Guid UniqueIdentifier { get; }

        DateTime CreatedDateTime { get; }

        /// <summary>
        /// CallerMemberName lets a property setter omit the name, because the compiler fills in the
        /// calling member's name.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] String propertyName = null);

        void OnPropertyChangedAll();

        void OnMoveFocus(string focusedProperty);

        void OnIsInView(bool isInView);
    }
}
