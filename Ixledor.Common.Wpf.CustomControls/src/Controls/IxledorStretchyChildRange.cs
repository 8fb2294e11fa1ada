/*
 * Holds the size limits and margins that IxledorStretchyWrapPanel uses to give its children
 * minimum heights or widths. A child opts in through the attached Factor vector, whose X is a
 * multiplier and whose Y is a row or column count. Apply runs from the panel's size-change
 * handler. It derives one row height or column width from the reference element's actual size and
 * multiplies it by X. It writes the result to the child's MinHeight for a horizontal panel or
 * MinWidth for a vertical one, capped by the child's own maximum.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
  /// <summary>
  ///   Stretchy configuration class for stretching children of IxledorStretchyWrapPanel.
  /// </summary>
  public class IxledorStretchyChildRange : DependencyObject
  {
    public static readonly DependencyProperty MarginProperty = FrameworkElement.MarginProperty.AddOwner(typeof(IxledorStretchyChildRange));
    /// <summary>
    /// These defaults replace FrameworkElement's own, so computed lengths are clamped between 200
    /// and 600 in height and between 300 and 700 in width unless set otherwise.
    /// </summary>
    public static readonly DependencyProperty MaxHeightProperty = FrameworkElement.MaxHeightProperty.AddOwner(typeof(IxledorStretchyChildRange), new PropertyMetadata(600.0));
    public static readonly DependencyProperty MaxWidthProperty = FrameworkElement.MaxWidthProperty.AddOwner(typeof(IxledorStretchyChildRange), new PropertyMetadata(700.0));
    public static readonly DependencyProperty MinHeightProperty = FrameworkElement.MinHeightProperty.AddOwner(typeof(IxledorStretchyChildRange), new PropertyMetadata(200.0));
    public static readonly DependencyProperty MinWidthProperty = FrameworkElement.MinWidthProperty.AddOwner(typeof(IxledorStretchyChildRange), new PropertyMetadata(300.0));
    /// <summary>
    /// The default of NaN in both components means no Factor, and Apply skips such children; Y is
    /// truncated to an int when used.
    /// </summary>
    public static readonly DependencyProperty FactorProperty = DependencyProperty.RegisterAttached("Factor", typeof(Vector), typeof(IxledorStretchyChildRange), new PropertyMetadata(new Vector(double.NaN, double.NaN)));

    public Thickness Margin
    {
      get { return (Thickness)GetValue(MarginProperty); }
      set { SetValue(MarginProperty, value); }
    }

    /// <summary>
    ///   Gets or sets the maximum width for the child.
    /// </summary>
    /// <value>
    ///   The maximum width.
    /// </value>
    public double MaxWidth
    {
      get { return (double)GetValue(MaxWidthProperty); }
      set { SetValue(MaxWidthProperty, value); }
    }

    /// <summary>
    ///   Gets or sets the maximum height for the child.
    /// </summary>
    /// <value>
    ///   The maximum height.
    /// </value>
    public double MaxHeight
    {
      get { return (double)GetValue(MaxHeightProperty); }
      set { SetValue(MaxHeightProperty, value); }
    }

    /// <summary>
    ///   Gets or sets the minimum width for the child.
    /// </summary>
    /// <value>
    ///   The minimum width.
    /// </value>
    public double MinWidth
    {
      get { return (double)GetValue(MinWidthProperty); }
      set { SetValue(MinWidthProperty, value); }
    }

    /// <summary>
    ///   Gets or sets the minimum height for the child.
    /// </summary>
    /// <value>
    ///   The minimum height.
    /// </value>
    public double MinHeight
    {
      get { return (double)GetValue(MinHeightProperty); }
      set { SetValue(MinHeightProperty, value); }
    }

    /// <summary>
    /// Every child must be a FrameworkElement, since the foreach casts each one. Example:
    /// horizontal, Factor (2, 3), reference height 900, top and bottom margins 5: the row length is
    /// (900 - 30) / 3 = 290, inside 200 to 600, so MinHeight becomes the smaller of 580 and the
    /// child's MaxHeight.
    /// </summary>
    internal void Apply(FrameworkElement frameworkElement, Orientation orientation, UIElementCollection children)
    {
      foreach (FrameworkElement child in children)
      {
        var factor = GetFactor(child);
        if (!double.IsNaN(factor.X) && !double.IsNaN(factor.Y))
        {
          if (orientation == Orientation.Horizontal)
          {
            child.MinHeight = Math.Min(child.MaxHeight, GetChildLengthByRow(frameworkElement, (int)factor.Y) * factor.X);
          }
          else
          {
            child.MinWidth = Math.Min(child.MaxWidth, GetChildLengthByColumn(frameworkElement, (int)factor.Y) * factor.X);
          }
        }
      }
    }

    /// <summary>
    /// Subtracts the vertical margins once per row, shares the rest evenly among the rows and
    /// clamps the result to this object's MinHeight and MaxHeight.
    /// </summary>
    double GetChildLengthByRow(FrameworkElement frameworkElement, int row)
    {
      double verticalSpace = (Margin.Top + Margin.Bottom) * row;
      double value = (frameworkElement.ActualHeight - verticalSpace) / row;
      return Math.Min(MaxHeight, Math.Max(MinHeight, value));
    }

    double GetChildLengthByColumn(FrameworkElement frameworkElement, int column)
    {
      // A fixed 2 is taken off once besides the per-column margins. Example: width 1000, left and
      // right margins 4, three columns: (1000 - 26) / 3 is about 324.7, inside 300 to 700.
      double padding = 2;
      double horizontalSpace = padding + column * (Margin.Left + Margin.Right);
      double value = (frameworkElement.ActualWidth - horizontalSpace) / column;
      return Math.Min(MaxWidth, Math.Max(MinWidth, value));
    }

    public static void SetFactor(FrameworkElement frameworkElement, Vector value)
    {
      frameworkElement.SetValue(FactorProperty, value);
    }

    public static Vector GetFactor(FrameworkElement frameworkElement)
    {
      return (Vector)frameworkElement.GetValue(FactorProperty);
    }
  }
}
