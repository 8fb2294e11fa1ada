using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>
	/// Represents a control that shows a header docked beside its content.
	/// </summary>
	[System.Windows.Markup.ContentProperty("Content")]
	[System.ComponentModel.DefaultProperty("Content")]
	public class IxledorDockContentHeader : Control
	{
		#region Static Fields

		/// <summary>
		/// A value used to initialze <see cref="ContentProperty"/>
		/// </summary>
		public readonly static DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(IxledorDockContentHeader), new PropertyMetadata());

		/// <summary>
		/// A value used to initialze <see cref="DockProperty"/>
		/// </summary>
		public readonly static DependencyProperty DockProperty = DockPanel.DockProperty.AddOwner(typeof(IxledorDockContentHeader), new FrameworkPropertyMetadata(Dock.Left));

		/// <summary>
		/// A value used to initialze <see cref="GutterProperty"/>
		/// </summary>
		public readonly static DependencyProperty GutterProperty = DependencyProperty.Register("Gutter", typeof(Thickness), typeof(IxledorDockContentHeader), new PropertyMetadata(new Thickness(3)));

		/// <summary>
		/// Header has no default value, so it starts as null and a template shows nothing for it
		/// until one is set.
		/// </summary>
		public readonly static DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(IxledorDockContentHeader), new PropertyMetadata());

		#endregion Static Fields

		#region Static Constructors

		static IxledorDockContentHeader()
		{
			// Without this override the control keeps the base Control style key and gets no
			// template of its own, so a theme must supply a style keyed by this type or nothing is
			// drawn.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorDockContentHeader), new FrameworkPropertyMetadata(typeof(IxledorDockContentHeader)));
		}

		#endregion Static Constructors

		#region Public Properties

		/// <summary>
		/// Gets/sets the content of the control.
		/// </summary>
        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

		/// <summary>
		/// Gets/sets the side of the panel that a child element is docked on.
		/// </summary>
		public Dock Dock
		{
			// Dock reuses DockPanel.DockProperty through AddOwner, so a template can pass it
			// straight to an inner DockPanel; this control's default is Left.
			get { return (Dock)GetValue(DockProperty); }
			set { SetValue(DockProperty, value); }
		}

		/// <summary>
		/// Gets/sets the gutter of the panel.
		/// </summary>
		public Thickness Gutter
		{
			// Defaults to 3 on every side; a Thickness is a value type, so each instance starts
			// with its own copy.
			get { return (Thickness)GetValue(GutterProperty); }
			set { SetValue(GutterProperty, value); }
		}

		/// <summary>
		/// Gets/sets the header
		/// </summary>
		public object Header
		{
			get { return GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}

		#endregion Public Properties
	}
}
