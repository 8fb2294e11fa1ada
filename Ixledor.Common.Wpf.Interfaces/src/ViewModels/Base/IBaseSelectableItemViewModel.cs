/*
 * Wraps a content object of reference type TInterface with enabled, visible, highlighted, selected
 * and selectable flags, an extra Data object, a Selected event and a content refresh.
 */
using System;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseSelectableItemViewModel<TInterface> : IBaseViewModel where TInterface : class
    {
        bool IsEnabled { get; set; }

        bool IsVisible { get; set; }

        bool IsHighlighted { get; set; }

        bool IsSelected { get; set; }

        bool IsSelectable { get; set; }

        TInterface Content { get; set; }

        object Data { get; set; }

        event EventHandler Selected;

        void RefreshContent();
    }
}
