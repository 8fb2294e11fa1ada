/*
 * Extends WrapPanel so that each line of children can be stretched to fill the panel's length
 * along the line. MeasureOverride sizes the panel with ordinary wrapping: a line breaks before the
 * child that would overflow the constraint, and a child longer than the constraint gets a line
 * alone. ArrangeOverride repeats that wrapping against the final size. It passes each line either
 * to ArrangeLine, which keeps fixed or desired lengths, or to ArrangeLineProportionally, which
 * scales desired lengths to fill the line. Separately, each size change lets the
 * StretchyChildRange set children's minimum sizes, which feeds into later layout passes.
 */
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Wpf.CustomControls.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
  /// <summary>
  ///   A panel that stretches its child elements.
  /// </summary>
  public class IxledorStretchyWrapPanel : WrapPanel
  {
    /// <summary>
    /// Defaults to ExceptLastLine; None turns off both proportional arrangement and the
    /// StretchyChildRange adjustment.
    /// </summary>
    public static readonly DependencyProperty StretchModeProperty = DependencyProperty.Register("StretchMode",
                                                                                                typeof(StretchMode),
                                                                                                typeof(IxledorStretchyWrapPanel),
                                                                                                new PropertyMetadata(StretchMode.ExceptLastLine));

    /// <summary>
    /// Optional; while it is null, size changes leave children's minimum sizes alone.
    /// </summary>
    public static readonly DependencyProperty StretchyChildRangeProperty = DependencyProperty.Register("StretchyChildRange",
                                                                                                       typeof(IxledorStretchyChildRange),
                                                                                                       typeof(IxledorStretchyWrapPanel),
                                                                                                       new PropertyMetadata(null));
    public IxledorStretchyWrapPanel()
    {
      SizeChanged += OnSizeChanged;
    }

    public StretchMode StretchMode
    {
      get { return (StretchMode)GetValue(StretchModeProperty); }
      set { SetValue(StretchModeProperty, value); }
    }

    public IxledorStretchyChildRange StretchyChildRange
    {
      get { return (IxledorStretchyChildRange)GetValue(StretchyChildRangeProperty); }
      set { SetValue(StretchyChildRangeProperty, value); }
    }

    /// <summary>
    ///   Arranges the content of a <see cref="T:System.Windows.Controls.WrapPanel" /> element.
    /// </summary>
    /// <param name="finalSize">The <see cref="T:System.Windows.Size" /> that this element should use to arrange its child elements.</param>
    /// <returns>
    ///   A <see cref="T:System.Windows.Size" /> that represents the arranged size of this <see cref="T:System.Windows.Controls.WrapPanel" />
    ///   element and its child elements.
    /// </returns>
    protected override Size ArrangeOverride(Size finalSize)
    {
      // Holds the child count of the line most recently closed by an overflow; only the last
      // line's ExceptLastLine sizing reads it, and a line given to an oversized child does not
      // update it.
      var firstInLine = 0;
      var extraSpace = 0;
      //The equivalent of using ItemWidth || ItemHeight in the WrapPanel
      double itemWidth = ItemWidth;
      double itemHeight = ItemHeight;
      double accumulatedV = 0.0;
      double itemU = (Orientation == Orientation.Horizontal ? itemWidth : itemHeight);
      var curLineSize = new UVSize(Orientation);
      var panelSize = new UVSize(Orientation, finalSize.Width, finalSize.Height);
      // useItemU and useItemV record whether ItemWidth and ItemHeight are set, whatever the
      // orientation; useItemX keeps the one lying along the line, and when it is set lines are
      // never stretched.
      bool useItemU = !double.IsNaN(itemWidth);
      var useItemV = !double.IsNaN(itemHeight);
      bool useItemX = Orientation == Orientation.Horizontal ? useItemU : useItemV;
      var children = InternalChildren;
      for (int i = 0, count = children.Count; i < count; i++)
      {
        var child = children[i];
        UVSize uvSize = new UVSize(Orientation, useItemU ? itemWidth : child.DesiredSize.Width, 
                                                useItemV ? itemHeight : child.DesiredSize.Height);
        // The child that would overflow closes the current line and starts the next. If the very
        // first child overflows, the closed line is empty, arranges nothing and adds no thickness.
        if (curLineSize.U + uvSize.U > panelSize.U)
        {
          extraSpace = i - firstInLine;
          if (useItemX || this.StretchMode == StretchMode.None)
          { 
            ArrangeLine(accumulatedV, curLineSize.V, firstInLine, i, useItemX, itemU);
          }
          else
          {
            ArrangeLineProportionally(accumulatedV, curLineSize.V, firstInLine, i, panelSize.U);
          }
          accumulatedV += curLineSize.V;
          curLineSize = uvSize;
          // A child longer than the whole line gets a line of its own and firstInLine lands
          // after it.
          if (uvSize.U > panelSize.U)
          {
            if (useItemX || this.StretchMode == StretchMode.None)
            {
              ArrangeLine(accumulatedV, uvSize.V, i, i + 1, useItemX, itemU);
            }
            else
            {
              ArrangeLineProportionally(accumulatedV, uvSize.V, i, i + 1, panelSize.U);
            }
            accumulatedV += uvSize.V;
            curLineSize = new UVSize(Orientation);
            firstInLine = i + 1;
            continue;
          }
          // The overflowing child opens the new line, whose size was already set to its own.
          firstInLine = i;
        }
        else
        {
          curLineSize.U += uvSize.U;
          curLineSize.V = Math.Max(uvSize.V, curLineSize.V);
        }
      }
      // Arranges the trailing line, which the loop never closes.
      if (firstInLine < children.Count)
      {
        if (useItemX || this.StretchMode == StretchMode.None)
        {
          ArrangeLine(accumulatedV, curLineSize.V, firstInLine, children.Count, useItemX, itemU);
        }
        else
        {
          // With more than one line, the last line is sized as if it held at least extraSpace
          // children, so its items match the previous line's proportions instead of filling the line.
          if (firstInLine > 0 && this.StretchMode == StretchMode.ExceptLastLine)
          {
            // Example: seven children of equal length, four fit per line. The first line closes
            // with extraSpace 4, and the last line starts at 4 with three children, so end is 8.
            // ArrangeLineProportionally finds only three elements and scales their desired total
            // by 4/3, leaving one average child's share empty.
            ArrangeLineProportionally(accumulatedV, curLineSize.V, firstInLine, firstInLine + Math.Max(extraSpace, children.Count - firstInLine), panelSize.U);
          }
          else
          {
            // Reached when all children share one line or the mode is neither None nor
            // ExceptLastLine; the last line then fills the full length.
            ArrangeLineProportionally(accumulatedV, curLineSize.V, firstInLine, children.Count, panelSize.U);
          }
        }
      }
      // The full final size is reported even when the lines use less.
      return finalSize;
    }

    /// <summary>
    ///   Measures the child elements of a <see cref="T:System.Windows.Controls.WrapPanel" /> in anticipation of arranging them during
    ///   the <see
    ///      cref="M:System.Windows.Controls.WrapPanel.ArrangeOverride(System.Windows.Size)" />
    ///   pass.
    /// </summary>
    /// <param name="constraint">
    ///   An upper limit <see cref="T:System.Windows.Size" /> that should not be exceeded.
    /// </param>
    /// <returns>
    ///   A <see cref="T:System.Windows.Size" /> that represents the size that is required to arrange child content.
    /// </returns>
    protected override Size MeasureOverride(Size constraint)
    {
      // Sizes the panel with the same line-breaking as ArrangeOverride: U becomes the longest line
      // and V the sum of line thicknesses. With no children the result is 0 by 0.
      UVSize uvCurrentLine = new UVSize(Orientation);
      UVSize panelSize = new UVSize(Orientation);
      UVSize uvConstraint = new UVSize(Orientation, constraint.Width, constraint.Height);
      double itemWidth = ItemWidth;
      double itemHeight = ItemHeight;
      bool useItemWidth = !double.IsNaN(itemWidth);
      bool useItemHeight = !double.IsNaN(itemHeight);
      Size itemSize = new Size(
                               useItemWidth ? itemWidth : constraint.Width,
                               useItemHeight ? itemHeight : constraint.Height
                              );
      UIElementCollection children = InternalChildren;

      for (int i = 0, count = children.Count; i < count; i++)
      {
        var child = children[i];
        // Children are measured at ItemWidth or ItemHeight when set, otherwise at the full
        // constraint, so a child is never limited to the space left on its line.
        child.Measure(itemSize);
        UVSize uvChild = new UVSize(Orientation, 
                                    useItemWidth ? itemWidth : child.DesiredSize.Width, 
                                    useItemHeight ? itemHeight : child.DesiredSize.Height);
        if (uvCurrentLine.U + uvChild.U > uvConstraint.U)
        {
          panelSize.U = Math.Max(uvCurrentLine.U, panelSize.U);
          panelSize.V += uvCurrentLine.V;
          uvCurrentLine = uvChild;
          // A child longer than the constraint is counted as a line of its own, and the next child
          // starts a fresh line.
          if (uvChild.U > uvConstraint.U)
          {
            panelSize.U = Math.Max(uvChild.U, panelSize.U);
            panelSize.V += uvChild.V;
            uvCurrentLine = new UVSize(Orientation);
          }
        }
        else
        {
          uvCurrentLine.U += uvChild.U;
          uvCurrentLine.V = Math.Max(uvChild.V, uvCurrentLine.V);
        }
      }
      panelSize.U = Math.Max(uvCurrentLine.U, panelSize.U);
      panelSize.V += uvCurrentLine.V;
      return new Size(panelSize.Width, panelSize.Height);
    }

    /// <summary>
    /// Places children end to end from the start of the line at itemU or their desired length, each
    /// taking the full thickness lineV. Nothing is scaled, so a line can fall short of the panel or
    /// run past it.
    /// </summary>
    private void ArrangeLine(double v, double lineV, int start, int end, bool useItemU, double itemU)
    {
      var childDimension = 0.0;
      bool isX = Orientation == Orientation.Horizontal;
      var children = InternalChildren;
      for (var i = start; i < end; i++)
      {
        var child = children[i];
        var uvDesiredSize = new UVSize(Orientation, child.DesiredSize.Width, child.DesiredSize.Height);
        var dimension = useItemU ? itemU : uvDesiredSize.U;
        var rect = isX ? new Rect(childDimension, v, dimension, lineV) :  new Rect(v, childDimension, lineV, dimension);
        child.Arrange(rect);
        childDimension += dimension;
      }
    }

    private void ArrangeLineProportionally(double v, double lineV, int start, int end, double limitU)
    {
      // A NaN limit leaves these children without a new arrangement in this pass.
      if (double.IsNaN(limitU)) { return; }

      var isX = Orientation == Orientation.Horizontal;
      var arrangeElements = InternalChildren.Cast<FrameworkElement>()
                                            .Skip(start)
                                            .Take(end - start)
                                            .ToList();
      var desiredTotalU = 0.0;
      foreach (var child in arrangeElements)
      {
        desiredTotalU += isX ? child.DesiredSize.Width : child.DesiredSize.Height;
      }
      var totalItemLength = end - start;
      // True only in the ExceptLastLine case, where end runs past the available children; the
      // desired total becomes the average child length times the requested count.
      if (totalItemLength > arrangeElements.Count)
      {
        desiredTotalU = (desiredTotalU / arrangeElements.Count) * totalItemLength;
      }
      var factor = limitU / desiredTotalU;
      // NaN arises when, for example, both the limit and the desired total are zero.
      if (double.IsNaN(factor)) { return; }

      var newUU = new Dictionary<FrameworkElement, double>();
      // Children with an explicit length go first, then those with a finite maximum, then the
      // rest, so fixed and capped lengths are taken before the leftover is shared out, with the
      // factor recomputed after each child. Example: limit 600, three children of desired 100, one
      // capped at 150: it gets min(150, 200) = 150, the factor becomes 450 / 200 = 2.25 and the
      // others get 225 each.
      foreach (var child in isX ? arrangeElements
                                            .OrderBy(i => double.IsNaN(i.Width))
                                            .ThenBy(i => double.IsPositiveInfinity(i.MaxWidth))
                                            .ToList()
                                : arrangeElements
                                            .OrderBy(i => double.IsNaN(i.Height))
                                            .ThenBy(i => double.IsPositiveInfinity(i.MaxHeight))
                                            .ToList())
      {
        var item = new UVSize(Orientation, child.DesiredSize.Width, child.DesiredSize.Height);
        double multiplication = item.U * factor;
        var current = new UVSize(Orientation, child.Width, child.Height);
        if (!double.IsNaN(current.U))
        {
          multiplication = current.U;
        }
        else
        {
          var max = new UVSize(Orientation, child.MaxWidth, child.MaxHeight);
          if(!double.IsPositiveInfinity(max.U))
          {
            multiplication = Math.Min(max.U, multiplication);
          }
        }
        // Stops at the first NaN length, so this child and all later ones in the sizing order get
        // no rectangle in this pass.
        if (double.IsNaN(multiplication))
        {
          Log.Warning(string.Format("Found '{0}' without minimal size in IxledorStretchyWrapPanel", child.GetType().Name));
          break;
        }
        newUU.Add(child, multiplication);
        limitU -= multiplication;
        desiredTotalU -= item.U;
        factor = limitU / desiredTotalU;
      }

      double accumulatedUU = 0.0;
      // Positions follow the original child order, not the sizing order; children skipped above
      // take no room.
      foreach (var child in arrangeElements)
      {
        if (newUU.ContainsKey(child))
        {
          var newU = newUU[child];
          var rect = isX ? new Rect(accumulatedUU, v, newU, lineV) : new Rect(v, accumulatedUU, lineV, newU);
          child.Arrange(rect);
          accumulatedUU += newU;
        }
      }
    }

    void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
      // Marks the event handled. StretchyChildRange then resets children's minimum sizes against
      // the ScrollViewer from FindParent, or against the panel itself when that returns null.
      e.Handled = true;
      if(this.StretchMode == StretchMode.None || StretchyChildRange == null) { return; }

      var scrollViewer = this.FindParent<ScrollViewer>();
      var frameworkElement = scrollViewer ?? (this as FrameworkElement);
      StretchyChildRange.Apply(frameworkElement, Orientation, InternalChildren);
    }

    /// <summary>
    /// U is the length along a line and V the thickness across lines. Width and Height map onto
    /// them by orientation, so a horizontal panel puts Width in U and a vertical one puts it in V.
    /// </summary>
    private struct UVSize
    {
      internal double U;
      internal double V;

      private readonly Orientation _orientation;

      internal UVSize(Orientation orientation, double width, double height)
      {
        U = V = 0d;
        _orientation = orientation;
        Width = width;
        Height = height;
      }

      internal UVSize(Orientation orientation)
      {
        U = V = 0d;
        _orientation = orientation;
      }

      internal double Width
      {
        get => _orientation == Orientation.Horizontal ? U : V;
        set
        {
          if (_orientation == Orientation.Horizontal)
          {
            U = value;
          }
          else
          {
            V = value;
          }
        }
      }

      internal double Height
      {
        get => _orientation == Orientation.Horizontal ? V : U;
        set
        {
          if (_orientation == Orientation.Horizontal)
            V = value;
          else
            U = value;
        }
      }
    }
  }
}
