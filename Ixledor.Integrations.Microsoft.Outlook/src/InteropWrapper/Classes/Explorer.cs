/*
 * Wraps an Outlook explorer COM object, forwarding properties and methods to it and exposing its
 * close notification as a .NET Closed event. Adding a Closed handler registers the stored OnClosed
 * delegate through the base class, and removing the last handler unregisters it.
 */
using System;
using System.Runtime.InteropServices;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
	public class Explorer : BaseObject, IExplorer
	{
		/// <summary>
		/// Created once in the constructor, so AddHandler and RemoveHandler receive the same
		/// delegate instance.
		/// </summary>
		private readonly ComClosedEventHandler _comClosedEventHandler;
		private const int ComClosedEventDispId = 61448;

		/// <summary>GUID der Interface, auf denen die gewünschten Events definiert sind</summary>
		internal static readonly Guid EventInterfaceGuid = new Guid("0006300F-0000-0000-C000-000000000046");
		private IFolder _currentFolder;
		public delegate void ComClosedEventHandler();


		private event EventHandler InternalClosed;
		public event EventHandler Closed
		{
			add
			{
				AddHandler(EventInterfaceGuid, InternalClosed, _comClosedEventHandler, ComClosedEventDispId);
				InternalClosed += value;
			}
			remove
			{
				InternalClosed -= value;
				if (InternalClosed == null)
				{
					RemoveHandler(EventInterfaceGuid, InternalClosed, _comClosedEventHandler, ComClosedEventDispId);
				}
			}
		}

		private void OnClosed()
		{
			InternalClosed?.Invoke(this, EventArgs.Empty);
		}

		internal Explorer(dynamic comObject, IApplication application) :
			base((object)comObject, application)
		{
			_comClosedEventHandler = OnClosed;
		}

		public string Caption => ComObject.Caption;

		public IFolder CurrentFolder
		{
			// Cached after the first read, so a folder change made in Outlook is not seen here
			// until the setter runs.
			get { return _currentFolder ?? (_currentFolder = new Folder(ComObject.CurrentFolder, Application)); }
			// Only Folder instances work here: any other IFolder throws InvalidCastException,
			// while null passes null to COM.
			set { _currentFolder = value; ComObject.CurrentFolder = ((Folder) value)?.ComObject; }
		}

		public OlWindowState WindowState
		{
			get => (OlWindowState)ComObject.WindowState;
			set => ComObject.WindowState = (int)value;
		}

		public void Activate()
		{
			ComObject.Activate();
		}

		public void Close()
		{
			ComObject.Close();
		}

		public bool IsPaneVisible(OlPane pane)
		{
			return ComObject.IsPaneVisible(pane);
		}

		public bool IsVisible()
		{
			try
			{
				// Writing back the state just read is the probe, and success means true.
				WindowState = WindowState;
				return true;
			}
			catch (COMException e)
			{
				Log.Exception(e);
				// This one HResult is rethrown, any other COMException yields false, and non-COM
				// exceptions propagate.
				if (e.HResult == -2147352567)
				{
					throw;
				}
				return false;
			}
		}

		public void ShowPane(OlPane pane, bool visible)
		{
			ComObject.ShowPane(pane, visible);
		}
	}
}
