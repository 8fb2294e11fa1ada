/*
 * A WPF control that slides itself along one axis whenever ShowExpanded changes. The change
 * callback calls DoTranslation, which picks the axis and direction from ExpandOrientation and
 * ShowExpanded. It then calls Translate, which installs a new TranslateTransform and animates its
 * X or Y between 0 and the matching offset over TransitionTime seconds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Ixledor.Common.Wpf.Lib.Animations.Controls
{
    public partial class TranslationControl
    {
        #region Constructors
        public TranslationControl()
        {
            InitializeComponent();
        }
        #endregion Constructors


        #region Private-Methods

        /// <summary>
        /// Expanding animates from 0 out to the offset, and collapsing animates from the offset
        /// back to 0. For example, with Horizontal, TranslationX = 200 and ShowExpanded set to
        /// true, X runs from 0 to 200.
        /// </summary>
        private void DoTranslation()
        {
            if (ExpandOrientation == Orientation.Horizontal)
            {
                if (ShowExpanded)
                    Translate(0, TranslationX);
                else
                    Translate(TranslationX, 0);
            }
            else
            {
                if (ShowExpanded)
                    Translate(0, TranslationY);
                else
                    Translate(TranslationY, 0);
            }
        }
        /// <summary>
        /// Each call replaces RenderTransform with a new transform. A slide still in progress is
        /// dropped, and the new one starts from `from` rather than from where the control currently
        /// sits. A render transform does not affect layout, so neighbouring elements do not move.
        /// </summary>
        private void Translate(double from, double to)
        {
            var t = new TranslateTransform();
            RenderTransform = t;           	
            
            // TransitionTime is in seconds. With its default of 0, the duration is zero and the
            // control jumps straight to `to`.
            var animation = new DoubleAnimation(from,
                                                to,
                                                new Duration(TimeSpan.FromSeconds(TransitionTime)));
            var clock = animation.CreateClock();
            // ExpandOrientation is read again here, so the animated axis matches the offset that
            // DoTranslation chose.
            t.ApplyAnimationClock((ExpandOrientation == Orientation.Horizontal) ? TranslateTransform.XProperty : TranslateTransform.YProperty, clock);
        }
        #endregion Private-Methods



        #region Public-Properties

        /// <summary>
        /// The offsets are read only when ShowExpanded changes. Changing them afterwards does not
        /// move the control until the next toggle.
        /// </summary>
        public double TranslationX
        {
            get { return (double)GetValue(TranslationXProperty); }
            set { SetValue(TranslationXProperty, value); }
        }

        public double TranslationY
        {
            get { return (double)GetValue(TranslationYProperty); }
            set { SetValue(TranslationYProperty, value); }
        }


        public double TransitionTime
        {
            get { return (double)GetValue(TransitionTimeProperty); }
            set { SetValue(TransitionTimeProperty, value); }
        }

        public Orientation ExpandOrientation
        {
            get { return (Orientation)GetValue(ExpandOrientationProperty); }
            set { SetValue(ExpandOrientationProperty, value); }
        }

        public Boolean ShowExpanded
        {
            get { return (Boolean)GetValue(ShowExpandedProperty); }
            set { SetValue(ShowExpandedProperty, value); }
        }




        public static readonly DependencyProperty TranslationXProperty =
            DependencyProperty.Register("TranslationX",
                                        typeof(double),
                                        typeof(TranslationControl),
                                        new PropertyMetadata(0.0));

        public static readonly DependencyProperty TranslationYProperty =
            DependencyProperty.Register("TranslationY",
                                        typeof(double),
                                        typeof(TranslationControl),
                                        new PropertyMetadata(0.0));



        public static readonly DependencyProperty TransitionTimeProperty =
            DependencyProperty.Register("TransitionTime",
                                        typeof(double),
                                        typeof(TranslationControl),
                                        new PropertyMetadata(0.0));

        public static readonly DependencyProperty ExpandOrientationProperty =
            DependencyProperty.Register("ExpandOrientation",
                                        typeof(Orientation),
                                        typeof(TranslationControl),
                                        new PropertyMetadata(Orientation.Horizontal));

        /// <summary>
        /// Because the default is false, a control that starts collapsed has no transform until
        /// ShowExpanded first becomes true. WPF runs the callback only when the value actually
        /// changes.
        /// </summary>
        public static readonly DependencyProperty ShowExpandedProperty =
            DependencyProperty.Register("ShowExpanded",
                                        typeof(Boolean),
                                        typeof(TranslationControl),
                                        new PropertyMetadata(false, OnShowExpandedChanged));




        public static void OnShowExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast guards against the callback being invoked for an object that is not a
            // TranslationControl.
            var control = d as TranslationControl;
            if (control == null) return;

            control.DoTranslation();
        }


        #endregion Public-Properties

    }
}
