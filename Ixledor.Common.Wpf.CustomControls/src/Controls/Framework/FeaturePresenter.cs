/*
 * Wraps a view model in a new WPF ContentPresenter so it can be shown or hidden as one feature,
 * identified by a Guid and labelled with the last dotted segment of the view model's ToString
 * text. Show and Hide switch the presenter's Visibility, and the Visibility property reads it
 * back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Ixledor.Common.Wpf.Interfaces.ViewModels;

namespace Ixledor.Common.Wpf.CustomControls.Controls.Framework
{
    internal class FeaturePresenter
    {
        public ContentPresenter Presenter { get; } = new ContentPresenter();
        public FeaturePresenter(Guid featureId, IBaseViewModel viewModel)
        {
            FeatureId = featureId;

            Presenter.Content = viewModel;
            ViewModel = viewModel;

            FeatureName = viewModel.ToString();
            // The leading dot is dropped, so "A.B.HomeViewModel" gives "HomeViewModel". A ToString
            // result without a dot is kept whole.
            FeatureName = FeatureName.Substring(FeatureName.LastIndexOf('.') + 1);
        }

        public IBaseViewModel ViewModel { get; }
        public Guid FeatureId { get; }
        public Visibility Visibility => Presenter.Visibility;
        public string FeatureName { get; }

        public void Show()
        {
            Presenter.Visibility = Visibility.Visible;
        }
        public void Hide()
        {
            // Hidden keeps the presenter's layout space, unlike Collapsed.
            Presenter.Visibility = Visibility.Hidden;
        }
    }
}
