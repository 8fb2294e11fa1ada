/*
 * Captures a CefSharp IContextMenuParams into read-only properties when it is constructed, so
 * later reads come from this object instead of the source. Dispose empties the suggestion list,
 * marks the object disposed and suppresses finalization. The finalizer calls Dispose only if that
 * never happened, and the IsDisposed guard makes repeated calls do nothing.
 */
using System;
using System.Collections.Generic;
using CefSharp;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	internal class IxledorChromiumContextMenuParams : IContextMenuParams, IDisposable
	{
		internal IxledorChromiumContextMenuParams(IContextMenuParams item)
		{
			YCoord = item.YCoord;
			IsCustomMenu = item.IsCustomMenu;
			EditStateFlags = item.EditStateFlags;
			IsSpellCheckEnabled = item.IsSpellCheckEnabled;
			IsEditable = item.IsEditable;
			// The list object returned by the source is stored as is, so the Clear in Dispose
			// empties that same list.
			DictionarySuggestions = item.DictionarySuggestions;
			MisspelledWord = item.MisspelledWord;
			SelectionText = item.SelectionText;
			MediaStateFlags = item.MediaStateFlags;
			MediaType = item.MediaType;
			FrameUrl = item.FrameUrl;
			PageUrl = item.PageUrl;
			HasImageContents = item.HasImageContents;
			SourceUrl = item.SourceUrl;
			UnfilteredLinkUrl = item.UnfilteredLinkUrl;
			LinkUrl = item.LinkUrl;
			TypeFlags = item.TypeFlags;
			XCoord = item.XCoord;
			FrameCharset = item.FrameCharset;
			// IsDisposed starts with the source's value, so a copy taken from an already disposed
			// source returns at once from Dispose.
			IsDisposed = item.IsDisposed;
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization.
		/// </summary>
		~IxledorChromiumContextMenuParams()
		{
			Dispose();
		}

		public int YCoord { get; }

		public int XCoord { get; }

		public ContextMenuType TypeFlags { get; }

		public string LinkUrl { get; }

		public string UnfilteredLinkUrl { get; }

		public string SourceUrl { get; }

		public bool HasImageContents { get; }

		public string PageUrl { get; }

		public string FrameUrl { get; }

		public string FrameCharset { get; }

		public ContextMenuMediaType MediaType { get; }

		public ContextMenuMediaState MediaStateFlags { get; }

		public string SelectionText { get; }

		public string MisspelledWord { get; }

		public List<string> DictionarySuggestions { get; }

		public bool IsEditable { get; }

		public bool IsSpellCheckEnabled { get; }

		public ContextMenuEditState EditStateFlags { get; }

		public bool IsCustomMenu { get; }

		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			// A null suggestion list is skipped rather than cleared.
			DictionarySuggestions?.Clear();

			IsDisposed = true;
			GC.SuppressFinalize(this);
		}
	}
}
