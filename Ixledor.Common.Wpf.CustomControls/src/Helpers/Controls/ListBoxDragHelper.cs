/*
 * Lets the user reorder a list box's items by dragging them. A PreviewMouseDown records whether
 * the press landed on an item container. The first later MouseMove with the left button held
 * builds a floating element through the supplied delegate, places it on the canvas over the item
 * and captures the mouse to it, so later moves and the release reach DragMouseMove and
 * DragMouseUp. While dragging, the element follows the pointer, and holding it above or below the
 * list runs a System.Timers timer that scrolls the list through ListBoxHelper. Depending on the
 * mode, the item is moved within the ItemsSource list live as the pointer passes other items, or
 * once on release with a bordered indicator marking the target row; release then resets state and
 * raises DragCompleted.
 */
namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;

    /// <summary>
    /// Provides drag drop support for ListBox as well as support for dropping items into the list box
    /// </summary>    
    public class ListBoxDragHelper
    {
        /// <summary>
        /// Its Cursor is set while dragging and reset to null on release.
        /// </summary>
        private readonly FrameworkElement _parentControl;
        /// <summary>
        /// Overlay hosting the floating element and the drop indicator; all drag positions are
        /// computed in its coordinates.
        /// </summary>
        private readonly Canvas           _theCanvas;
        private readonly ListBox          _listBox;

        /// <summary>
        /// True from drag start until DragMouseUp, so later moves cannot start a second drag.
        /// </summary>
        private bool            _isMouseCaptured;
        private FrameworkElement _dragBorder;
        private Point _dragObjectPoint, _startDragMousePoint;
        /// <summary>
        /// The selected item if there is one, otherwise the DataContext of the container under the
        /// pointer at drag start.
        /// </summary>
        private object _dragItem;
        /// <summary>
        /// Vertical distance from the item's top to the pointer at drag start, so the floating
        /// element keeps its grip: item top 100 and pointer 112 give 12, and a later pointer at 200
        /// puts the element's top at 188.
        /// </summary>
        private double _dragDiffX;
        /// <summary>
        /// List edited by MoveItem; null when ItemsSource is not an IList, in which case no move
        /// happens.
        /// </summary>
        private IList _sourceItems;
        private readonly ListDragMode _listDragMode;
        /// <summary>
        /// Created only in WhenDropped mode, at drag start.
        /// </summary>
        private Border _dropIndicator;
        private ListBoxItem _listBoxItemUnderMouse;
        /// <summary>
        /// Null whenever no auto-scroll is running.
        /// </summary>
        private System.Timers.Timer? _scrollTimer;
        /// <summary>
        /// Pixels the pointer is above the list's top, or 0; set only by MouseIsInScrollUpRegion
        /// and read by GetCurrentScrollInterval.
        /// </summary>
        private double _currentScrollOffset;
        private ListBoxItem _scrollListItem;
        private object _lastDataContext;
        /// <summary>
        /// Set when a press lands on an item; cleared on release.
        /// </summary>
        private bool _isDragPossible;

        /// <summary>
        /// Pixels scrolled on each timer tick.
        /// </summary>
        public double ScrollPixels { get; set; } = 4;
        /// <summary>
        /// Timer intervals in milliseconds; a smaller interval scrolls faster.
        /// </summary>
        public long   SlowScrollMilliseconds { get; set;  } = 16;
        public long   MediumScrollMilliseconds { get;  set; } = 10;
        public long   FastScrollMilliseconds { get;  set;  } = 4;
        /// <summary>
        /// Offset thresholds in pixels that choose between the slow, medium and fast intervals.
        /// </summary>
        public int    SlowScrollOffset { get;  set; } = 16;
        public int    MediumScrollOffset { get; set; } = 30;

        /// <summary>
        /// PreviewMouseDown tunnels, so the press is seen before the list box handles it. The items
        /// list is captured here, so ItemsSource must already be set or UpdateSourceItems called
        /// later.
        /// </summary>
        public ListBoxDragHelper(FrameworkElement parentControl, ListBox listBox, Canvas dragCanvas, ListDragMode listDragMode, GetAdornerDelegate getAdornerMethod, CanDragItemDelegate canDragItemMethod)
        {

            _listDragMode = listDragMode;
            _sourceItems = listBox.ItemsSource as IList;

            _parentControl          =  parentControl;
            _listBox                = listBox;
            _listBox.MouseMove      += LstBoxOnMouseMove;
            _listBox.PreviewMouseDown += LstBoxOnMouseDown;
            _theCanvas           = dragCanvas;
            GetAdornedMethod     = getAdornerMethod;
            CanDragItemMethod    = canDragItemMethod;
        }

        /// <summary>
        /// Static, so every instance shares it; auto-scroll starts only when it is set, and the
        /// marshalling helper posts to it.
        /// </summary>
        public static Dispatcher UiDispatcher { get; set; }
 
        /// <summary>
        /// Occurs after a drag drop is complete.
        /// </summary>
        public event EventHandler DragCompleted;


        /// <summary>
        /// Gets or sets a mouse cursor to display when the mouse is dragging.
        /// </summary>
        public Cursor           DraggingCursor { get; set; }

        /// <summary>
        /// Reasserts the existing list box item source.  This is necessary if you have replaced the items in the the source but left the source unchanged.
        /// </summary>
        public void UpdateSourceItems()
        {
            _sourceItems = _listBox.ItemsSource as IList;
        }

        /// <summary>
        /// Builds the floating element from the container and the dragged item; that element then
        /// receives the mouse handlers and capture.
        /// </summary>
        private GetAdornerDelegate GetAdornedMethod { get; }

        /// <summary>
        /// Gets a delegate for returning a value indicating whether you can drag the item which is under the mouse pointer 
        /// </summary>
        public CanDragItemDelegate CanDragItemMethod { get; }

        /// <summary>
        /// Detaches the MouseMove handler, after which no new drag can start.
        /// </summary>
        public void Cleanup()
        {
            _listBox.MouseMove -= LstBoxOnMouseMove;
        }


        /// <summary>
        /// With fewer than two items the flag keeps its previous value; otherwise it records
        /// whether the press hit an item container.
        /// </summary>
        private void LstBoxOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_listBox.Items.Count < 2)
            {
                return;
            }
            _isDragPossible = ListBoxHelper.GetListBoxItemUnderMouse(_listBox) != null;
        }


        private void LstBoxOnMouseMove(object sender, MouseEventArgs e)
        {
            // If no mouse press, apply dragging check
            if (Mouse.LeftButton != MouseButtonState.Pressed || _listBox.Items.Count < 2)
            {
                // Releasing the button or shrinking the list below two items clears both flags, so
                // the next drag needs a fresh press on an item.
                _isMouseCaptured = false;
                _isDragPossible  = false;

                return;
            }

            var listBoxItem = ListBoxHelper.GetListBoxItemUnderMouse(_listBox);

            if (_isMouseCaptured == false && Mouse.LeftButton != MouseButtonState.Pressed)
            {
                if (listBoxItem != null && CanDragItemMethod != null)
                {
                    _isDragPossible = CanDragItemMethod(listBoxItem);
                    return;
                }
                _isDragPossible = false;
                return;
            }

            // One drag at a time, and only after a press that landed on an item.
            if (Mouse.LeftButton != MouseButtonState.Pressed || _isMouseCaptured || !_isDragPossible)
            {
                return;
            }

            _dragItem = _listBox.SelectedItem;
            _listBoxItemUnderMouse = listBoxItem;

            // Not over item
            if (_listBoxItemUnderMouse == null)
            {
                return;
            }

            // The delegate can veto dragging this particular item.
            if (CanDragItemMethod(listBoxItem) == false)
            {
                return;
            }
            // Set before any visuals are built, so further moves cannot start a second drag.
            _isMouseCaptured = true;


            if (_dragItem == null) _dragItem = listBoxItem.DataContext;


            if (_listDragMode == ListDragMode.WhenDropped)
            {
                // Hidden until the pointer is over another item; drawn on the left, right and
                // bottom sides only.
                _dropIndicator = new Border
                                     {
                                         Width            = _listBox.ActualWidth,
                                         BorderThickness  = new Thickness(1, 0, 1, 1),
                                         BorderBrush      = new SolidColorBrush(Colors.Blue),
                                         Visibility       = Visibility.Hidden
                                     };
                _theCanvas.Children.Add(_dropIndicator);
            }
             


            // Item top at canvas Y 100 with the pointer at 112 gives a grip offset of 12.
            _dragObjectPoint      = _listBoxItemUnderMouse.TranslatePoint(new Point(), _theCanvas);
            _startDragMousePoint  = Mouse.GetPosition(_theCanvas);
            _dragDiffX            = _startDragMousePoint.Y - _dragObjectPoint.Y;
            _dragBorder           = GetAdornedMethod(_listBoxItemUnderMouse, _dragItem);
            // The handlers go on the floating element because the mouse capture routes mouse
            // events to it.
            _dragBorder.MouseMove += DragMouseMove;
            _dragBorder.MouseUp   += DragMouseUp;

            // The floating element starts exactly over the dragged item.
            Canvas.SetLeft(_dragBorder, _dragObjectPoint.X);
            Canvas.SetTop(_dragBorder, _dragObjectPoint.Y);

            _theCanvas.Children.Add(_dragBorder);

            _parentControl.Cursor = DraggingCursor ?? Cursors.Hand;
            // Capture keeps delivering moves and the release even once the pointer leaves the
            // list.
            Mouse.Capture(_dragBorder);
        }


        private void DragMouseUp(object sender, MouseButtonEventArgs e)
        {
            // In WhenDropped mode the move runs first, while the pointer still marks the drop
            // target.
            if (_listDragMode == ListDragMode.WhenDropped)
            {
                MoveItem();
            }

            // Stops auto-scrolling so the list does not scroll on after the drop.
            StopScrollTimer();
            _dragBorder.ReleaseMouseCapture();
            _dragBorder.MouseMove -= DragMouseMove;
            _dragBorder.MouseUp   -= DragMouseUp;
            // Removes every canvas child, the floating element and the indicator included.
            _theCanvas.Children.Clear();
            _dragBorder            = null;
            _parentControl.Cursor  = null;
            _isMouseCaptured       = false;
            _dropIndicator         = null;
            _isDragPossible        = false;

            _parentControl.Cursor = null;
            // Raised after all state is reset, so handlers see an idle helper.
            OnDragCompleted();
        }


        /// <summary>
        /// Order per move: place the floating element, check below the list, then above it, then
        /// resolve the target item.
        /// </summary>
        private void DragMouseMove(object sender, MouseEventArgs e)
        {
            var position = Mouse.GetPosition(_theCanvas);
            var top = position.Y - _dragDiffX;

            bool scrollUp   = false;
            bool scrollDown = false;

            Canvas.SetTop(_dragBorder, top);

            // Below the list while it can still scroll: keep the timer running and skip targeting
            // until the pointer returns. Once scrolled to the bottom, the target becomes the last
            // item instead.
            if (MouseIsInScrollDownRegion())
            {
                if (!ListBoxHelper.IsScrollAtBottom(_listBox)) 
                {
                    StartScrollTimer();
                    return;
                }

                scrollDown = true;
            }


            // Above the list the same applies, with the first item as the target once scrolled to
            // the top.
            if (MouseIsInScrollUpRegion())
            {
                if (!ListBoxHelper.IsScrollAtTop(_listBox))
                {
                    StartScrollTimer();
                    return;
                }

                scrollUp = true;
            }
            

            // The pointer is inside the list, or the list is at its end, so auto-scroll stops.
            StopScrollTimer();
           
            // Read fresh from the list box, unlike the list captured for MoveItem.
            var sourceItems = _listBox.ItemsSource as IList;

            object itemData;
            
            if (scrollUp)
            {
                itemData = sourceItems?[0];
            }
            else if (scrollDown)
            {
                itemData = sourceItems?[sourceItems.Count - 1];
            }
            else
            {
                // Null when the pointer is between containers or outside the list.
                itemData = ListBoxHelper.GetDataContextOfItemAtMousePoint(_listBox);
            }

            _lastDataContext = itemData;

            if (!_isMouseCaptured || _dragItem == null || itemData == null) return;
            // Over the dragged item itself: nothing to move, and the indicator is hidden.
            if (Equals(_dragItem, itemData))
            {
                if (_dropIndicator != null) _dropIndicator.Visibility = Visibility.Hidden;
                return;
            }


            // WhenDropping mode moves the item on every move over another item, so the list
            // reorders live.
            if (_listDragMode == ListDragMode.WhenDropping)
            {
                MoveItem();
                return;
            }

            // The container is looked up again to size and place the indicator over the target
            // row.
            var itemControl = ListBoxHelper.GetListBoxItemUnderMouse(_listBox);
            // No container lies under the pointer past the ends of a list scrolled to that end.
            if (itemControl == null) return;

            var translatedPoint = itemControl.TranslatePoint(new Point(), _theCanvas);

            // Width is refreshed in case the list was resized during the drag.
            _dropIndicator.Width      = _listBox.ActualWidth;
            _dropIndicator.Height     = itemControl.ActualHeight;
            _dropIndicator.Visibility = Visibility.Visible;
            
            
            Canvas.SetTop(_dropIndicator, translatedPoint.Y);
        }


        /// <summary>
        /// Safe to call repeatedly; unsubscribing and nulling the field make StartScrollTimer
        /// create a new timer.
        /// </summary>
        private void StopScrollTimer()
        {
            if (this._scrollTimer == null) return;
            this._scrollTimer.Stop();
            this._scrollTimer.Elapsed -= OnScrollElapsed;
            this._scrollTimer = null;
        }


        /// <summary>
        /// Elapsed fires on a thread-pool thread, so the work is posted to the UI thread to read
        /// the mouse. Each tick scrolls ScrollPixels; a released button or a pointer back inside
        /// the list stops the timer but keeps the field set.
        /// </summary>
        private void OnScrollElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CheckBeginInvokeOnUI(() =>
           {
               if (!(Mouse.LeftButton == MouseButtonState.Pressed))
               {
                   _scrollTimer?.Stop();
               }
               else
               {
                   if (MouseIsInScrollUpRegion())
                   {
                       ScrollUp();
                   }
                   else if (MouseIsInScrollDownRegion())
                   {
                       ScrollDown();
                   }
                   else
                   {
                       _scrollTimer?.Stop();
                   }
               }
           });
        }

        /// <summary>
        /// Y of 0 or less counts as above the list: Y = -20 returns true and records an offset of
        /// 20; inside the list the offset becomes 0.
        /// </summary>
        private bool MouseIsInScrollUpRegion()
        {
            Point? point = null;

            CheckBeginInvokeOnUI(() =>
            {
                point  = Mouse.GetPosition(_listBox);
            });

            var isAboveTop  = point.HasValue && point.Value.Y <= 0;
            _currentScrollOffset = isAboveTop ? Math.Abs(point!.Value.Y) : 0;
            return isAboveTop;
        }

        /// <summary>
        /// Strictly below the list's bottom edge counts.
        /// </summary>
        private bool MouseIsInScrollDownRegion()
        {
            var isBelowBottom = false;

            CheckBeginInvokeOnUI(() =>
            {
                var point = Mouse.GetPosition(_listBox);
                isBelowBottom = point.Y > _listBox.ActualHeight;
            });

            return isBelowBottom;
        }


        private void ScrollDown()
        {
            ListBoxHelper.ScrollDown(_listBox, ScrollPixels);
        }


        private void ScrollUp()
        {
            ListBoxHelper.ScrollUp(_listBox, ScrollPixels);
        }


        /// <summary>
        /// A running timer is kept when its interval is within 0.1 ms of the wanted one; otherwise
        /// it is replaced. Example: running at 16 ms while the offset grows to 20 gives 10 ms, so
        /// the timer restarts.
        /// </summary>
        private void StartScrollTimer()
        {
            // Without a dispatcher the timer's work could not reach the UI thread, so no timer
            // starts.
            if (UiDispatcher == null) return;

            var interval = GetCurrentScrollInterval();

            if (this._scrollTimer != null)
            {
                if (Math.Abs(this._scrollTimer.Interval - interval) < .1) return;
                StopScrollTimer();
            }



            this._scrollTimer = new System.Timers.Timer
                                    {
                                        Interval = interval
                                    };
           this._scrollTimer.Elapsed += OnScrollElapsed;
           this._scrollTimer.Start();
           this._scrollListItem = _listBoxItemUnderMouse;
        }





        /// <summary>
        /// With the defaults, an offset of 10 gives 16 ms, 20 gives 10 ms and 40 gives 4 ms.
        /// </summary>
        private double GetCurrentScrollInterval()
        {
            if (_currentScrollOffset < SlowScrollOffset)
                return SlowScrollMilliseconds;
            if (_currentScrollOffset <  MediumScrollOffset)
                return MediumScrollMilliseconds;

            return FastScrollMilliseconds;

        }


        /// <summary>
        /// Indexes from Items are used on the source list, which assumes the view shows the source
        /// in order without sorting or filtering. A is at 0 in A,B,C,D and is dropped on C at 2:
        /// removal gives B,C,D and inserting at 2 gives B,C,A,D. D at 3 dropped on B at 1 gives
        /// A,D,B,C.
        /// </summary>
        private void MoveItem()
        {
            if (_sourceItems == null) return;
            var itemUnderMouseData      = ListBoxHelper.GetDataContextOfItemAtMousePoint(_listBox);
            var itemUnderMouseIndex     = _listBox.Items.IndexOf(itemUnderMouseData);
            // A target in the last position appends the item.
            var isItemUnderMouseLast    = itemUnderMouseIndex == _listBox.Items.Count - 1;
            var selectedIndex          = _listBox.Items.IndexOf(_dragItem);
            var sourceObject           =  _sourceItems[selectedIndex];

            _sourceItems.RemoveAt(selectedIndex);

            if (isItemUnderMouseLast)
            {
                _sourceItems.Add(sourceObject);
            }
            else if (itemUnderMouseIndex < 0)
            {
                // Off any item, the item goes to the front when the list is scrolled to the top
                // and to the end otherwise.
                if (ListBoxHelper.IsScrollAtTop(_listBox))
                {
                    _sourceItems.Insert(0, sourceObject);
                }
                else
                {
                    _sourceItems.Add(sourceObject);
                }

            }
            else
            {
                _sourceItems.Insert(itemUnderMouseIndex, sourceObject);
            }
        }

        /// <summary>
        /// Virtual so subclasses can act before or instead of raising the event.
        /// </summary>
        protected virtual void OnDragCompleted()
        {
            DragCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action inline on the UI thread; otherwise it is queued asynchronously unless
        /// the dispatcher has shut down, and the caller does not wait for it.
        /// </summary>
        private static void CheckBeginInvokeOnUI(Action action)
        {
            if (action == null) return;
            if (UiDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                if (!UiDispatcher.HasShutdownFinished) UiDispatcher.BeginInvoke(action);
            }
        }
    }
 }
