/*
 * Wraps one Outlook explorer window, with its caption, current folder, window state and pane
 * visibility.
 */
using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IExplorer : IBaseObject
    {
        /// <summary>
        /// Uses plain EventHandler, so subscribers receive no data beyond the sender.
        /// </summary>
        event EventHandler Closed;

        string Caption { get; }
        IFolder CurrentFolder { get; set; }
        OlWindowState WindowState { get; set; }

        void Activate();
        void Close();
        /// <summary>
        /// IsPaneVisible and ShowPane take the same OlPane value, so visibility can be queried and
        /// set per pane.
        /// </summary>
        bool IsPaneVisible(OlPane pane);
        bool IsVisible();
        void ShowPane(OlPane pane, bool visible);
    }
}
