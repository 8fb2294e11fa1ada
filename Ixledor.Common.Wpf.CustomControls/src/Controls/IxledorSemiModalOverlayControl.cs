using Ixledor.Common.Wpf.CustomControls.Converters;
using Ixledor.Common.Wpf.Resources.ResourceKeys;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// Content set in XAML goes to the Content property, not to the decorator's Child, which the
    /// control replaces on load.
    /// </summary>
    [ContentProperty("Content")]
    public class IxledorSemiModalOverlayControl : AdornerDecorator
    {
        public IxledorSemiModalOverlayControl()
        {
            Loaded += OnLoaded;
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public static readonly DependencyProperty ContentProperty = ContentControl.ContentProperty.AddOwner(
            typeof(IxledorSemiModalOverlayControl),
            new FrameworkPropertyMetadata()
        );

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public static readonly DependencyProperty CornerRadiusProperty = Border.CornerRadiusProperty.AddOwner(
            typeof(IxledorSemiModalOverlayControl),
            new FrameworkPropertyMetadata(new CornerRadius(0), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender)
        );

        ContentPresenter _contentPresenter;
        Border _overlayBorder;

        /// <summary>
        /// Builds the visual tree once, on first load. CornerRadius is copied, not bound, so later
        /// changes to it do not reach the overlay border.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e)
        {
            _overlayBorder = new Border()
            {
                Background = new SolidColorBrush(IxledorColours.MidnightBlue),
                CornerRadius = CornerRadius,
                Opacity = 0.3
            };

            _contentPresenter = new ContentPresenter();

            var grid = new Grid();
            // The tinted border is added first so the content presenter draws above it and the
            // content stays fully opaque.
            grid.Children.Add(_overlayBorder);
            grid.Children.Add(_contentPresenter);

            Child = grid;
            BindingOperations.SetBinding(_contentPresenter, ContentPresenter.ContentProperty, 
                new Binding(ContentProperty.Name) { Source = this });
            // The whole control, tint included, collapses while Content is null, so it covers its
            // area only while it has content.
            BindingOperations.SetBinding(this, VisibilityProperty,
                new Binding(ContentProperty.Name) { Source = this, Converter = new NullToCollapsedConverter() });

            // Unsubscribing keeps a later reload from replacing the tree and discarding the bound
            // presenter.
            Loaded -= OnLoaded;
        }
    }
}
