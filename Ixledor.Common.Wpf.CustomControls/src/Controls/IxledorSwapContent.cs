/*
 * A Grid of two children, Previous and Current, for switching from one piece of content to the
 * next. UpdateContent first swaps the two roles, then replaces Current with the new content. That
 * content is used directly when it is a FrameworkElement and otherwise shown through a
 * ContentPresenter. Both children are left visible, with Previous opaque and Current at opacity 0.
 * CleanPrevious then empties and collapses Previous.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
  internal class IxledorSwapContent : Grid
  {
    public IxledorSwapContent()
    {
      Initialize();
    }
    public FrameworkElement Current { get; private set; }
    public FrameworkElement Previous { get; private set; }
    private void SwapContents()
    {
      // Roles are found by identity rather than by fixed index, because Remove followed by Add
      // moves a replaced child to the end; this assumes exactly two children.
      bool isPreviousFirstMember = Equals(Children[0], Previous);
      if (isPreviousFirstMember)
      {
        Previous = (FrameworkElement)Children[1];
        Current = (FrameworkElement)Children[0];
      }
      else
      {
        Previous = (FrameworkElement)Children[0];
        Current = (FrameworkElement)Children[1];
      }
    }

    public void Initialize(object newContent = null)
    {
      Children.Clear();
      Previous = new ContentPresenter();
      Current = new ContentPresenter { Content = newContent };
      // Current is added last, so it draws above Previous.
      Children.Add(Previous);
      Children.Add(Current);
    }

    public void InitializeCurrentContent(FrameworkElement newContent)
    {
      Children.Remove(Current);
      Current = newContent;
      Children.Add(Current);
    }

    public void InitializePreviousContent(FrameworkElement newContent)
    {
      Children.Remove(Previous);
      Previous = newContent;
      Children.Add(Previous);
      Previous.Visibility = Visibility.Collapsed;
    }

    public void UpdateContent(object newContent)
    {
      SwapContents();
      var frameworkElement = newContent as FrameworkElement;
      if (frameworkElement != null)
      {
        Children.Remove(Current);
        Current = frameworkElement;
        Children.Add(Current);
      }
      else
      {
        // An existing ContentPresenter is reused; any other element is swapped for a new
        // presenter.
        if (!(Current is ContentPresenter))
        {
          Children.Remove(Current);
          Current = new ContentPresenter();
          Children.Add(Current);
        }
        ((ContentPresenter)Current).Content = newContent;
      }
      Current.Visibility = Visibility.Visible;
      Previous.Visibility = Visibility.Visible;
      Previous.Opacity = 1;
      Current.Opacity = 0;
    }

    public void CleanPrevious()
    {
      var previousContent = Previous as ContentPresenter;
      if(previousContent != null)
      {
        previousContent.Content = null;
      }
      Previous.Visibility = Visibility.Collapsed;
    }
  }
}
