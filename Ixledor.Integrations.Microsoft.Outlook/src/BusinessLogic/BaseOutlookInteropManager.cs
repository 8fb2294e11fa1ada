#region Using Directives

using System;
using System.Globalization;
using System.IO;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic;

#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessLogic
{
	/// <summary>
	///   A base Manager to communicate with Outlook application
	/// </summary>
	public abstract class BaseOutlookInteropManager : IBaseOutlookInteropManager
	{
		#region Constructors and Destructors

		/// <summary>
		///   Initializes a new instance of the <see cref="BaseOutlookInteropManager" /> class.
		/// </summary>
		/// <param name="manager">
		///   The manager.
		/// </param>
		protected BaseOutlookInteropManager(IOutlookInteropManager manager)
		{
			this.Manager = manager;
		}

		#endregion

		#region Public Events

		/// <summary>
		///   An event that is raised when an error occurred.
		/// </summary>
		public event EventHandler<ErrorEventArgs> Error;

		#endregion

		#region Public Properties

		/// <summary>
		///   Gets the outlook instance.
		/// </summary>
		/// <value> The outlook instance.</value>
		public IApplication OutlookApplication
		{
			get
			{
				// Reads through the manager each time, so this follows whatever application
				// instance the manager currently holds.
				return this.Manager.OutlookApplication;
			}
		}

		/// <summary>
		///   Gets the manager.
		/// </summary>
		/// <value> The manager. </value>
		public IOutlookInteropManager Manager { get; private set; }

		/// <summary>
		///   Gets the outlook culture info.
		/// </summary>
		/// <value> The outlook culture info. </value>
		public CultureInfo OutlookCultureInfo
		{
			get
			{
				return this.OutlookApplication.CultureInfo;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		///   Gets the formatted filter date string.
		/// </summary>
		/// <param name="date">
		///   The date.
		/// </param>
		/// <returns>
		///   The formatted filter date <see cref="string" />.
		/// </returns>
		protected string GetFormattedFilterDateString(DateTime date)
		{
			// Uses the invariant culture, so the date format does not depend on the user's
			// regional settings.
			return date.ToString(CultureInfo.InvariantCulture);
		}


		/// <summary>
		/// Gets the attachment file path.
		/// </summary>
		/// <param name="entryId">
		/// The entry identifier.
		/// </param>
		/// <param name="fileName">
		/// Name of the file.
		/// </param>
		/// <param name="folder">
		/// The folder.
		/// </param>
		/// <returns>
		/// The real file path  <see cref="string" />.
		/// </returns>
		public abstract string GetAttachmentFilePath(string entryId, string fileName, string folder);

		/// <summary>
		/// Extracts the attachment.
		/// </summary>
		/// <param name="attachments">
		/// The attachments.
		/// </param>
		/// <param name="fileName">
		/// Name of the file.
		/// </param>
		/// <param name="folder">The folder.</param>
		/// <returns>
		/// The path of the extracted file, or <c>null</c> if no attachment matches.
		/// </returns>
		protected string ExtractAttachment(IAttachments attachments, string fileName, string folder)
		{
			foreach (IAttachment outlookAttachment in attachments)
			{
				// Names are compared ignoring case, and only the first match that passes the
				// folder check is saved.
				if (string.Equals(outlookAttachment.FileName, fileName, StringComparison.CurrentCultureIgnoreCase))
				{
					// The attachment's own file name is used and may contain path parts, which is
					// why the combined path is checked before saving.
					var filePath = Path.Combine(folder, outlookAttachment.FileName);
					if (!IsWithinFolder(folder, filePath))
					{
						// A match whose path leaves the folder is skipped without saving, and the
						// search goes on to later attachments.
						continue;
					}

					outlookAttachment.SaveAsFile(filePath);
					return filePath;
				}
			}

			return null;
		}

		/// <summary>
		/// Determines whether the file path lies inside the folder.
		/// </summary>
		/// <param name="folder">The folder.</param>
		/// <param name="filePath">The file path.</param>
		/// <returns><c>true</c> if the file path is inside the folder; otherwise, <c>false</c>.</returns>
		private static bool IsWithinFolder(string folder, string filePath)
		{
			// An empty folder means the current directory. A trailing separator is added so that
			// "C:\a" does not match the sibling path "C:\ab\x".
			var basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
			{
				basePath += Path.DirectorySeparatorChar;
			}

			var fullPath = Path.GetFullPath(filePath);
			// Both paths are made absolute first, so ".." segments are resolved before the prefix
			// check, which ignores case.
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		///   Called when an error occurred on <see cref="OutlookApplication" />.
		/// </summary>
		/// <param name="e">
		///   The e.
		/// </param>
		protected virtual void OnError(ErrorEventArgs e)
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot cause a null reference.
			var handler = this.Error;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion
	}
}
