/*
 * Event data that carries one untyped payload in the public Content field, which is null unless it
 * is passed in or assigned.
 */
using System;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Actions
{
    public class DragDropEventArgs : EventArgs
    {
        public object Content;

        public DragDropEventArgs()
        {
        }

        public DragDropEventArgs(object content)
        {
            this.Content = content;
        }
    }
}
