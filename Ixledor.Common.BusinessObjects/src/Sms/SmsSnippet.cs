using System;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.Components;

namespace Ixledor.Common.BusinessObjects.Sms
{
	[DataContract]
	public class SmsSnippet : ISmsSnippet
	{
		#region Properties
		[DataMember(Name = "Name")]
		public string Name { get; set; }

		[DataMember(Name = "Text")]
		public string Text { get; set; }

		[IgnoreDataMember]
		public string TrimmedText => Text?.Trim();

		[IgnoreDataMember]
		public string DisplayText
		{
			get
			{
				string displayText = Text?.Trim();

				//place one line break instead of two. Delphi EditControl line break is "/n" instead of "/n/n"
				while (displayText?.IndexOf($"{Environment.NewLine}{Environment.NewLine}", StringComparison.CurrentCulture) >= 0)
				{
					displayText = displayText.Replace($"{Environment.NewLine}{Environment.NewLine}", Environment.NewLine);
				}

				// Appended even when Text is null, so DisplayText is never null.
				displayText += '\u00A0'; // Adding a non-breaking space , to beat a bug that when this string is assinged to an datagrideview cell, the last character would not be showing. 

				return displayText;
			}
		}

		[DataMember(Name = "IsDefault")]
		public bool IsDefault { get; set; }
		#endregion
	}
}
