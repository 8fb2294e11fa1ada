/*
 * Describes the CV attached to an inbox applicant: file name, file date and raw bytes. Json.NET
 * writes the bytes as a base64 string. The ShouldSerialize methods omit members with no value, and
 * the helper getters report whether content exists and decode it as text.
 */
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class ApplicantInboxCv : IApplicantInboxCv
	{
		[Required]
		[StringLength(600)]
		[JsonProperty(PropertyName = "fileName", Required = Required.Always)]
		public string FileName { get; set; }

		[JsonProperty(PropertyName = "fileDateTime", Required = Required.Always)]
		public DateTime FileDateTime { get; set; }

		/// <summary>
		/// This JSON name is "FileContent" in PascalCase, unlike the camelCase names used for the
		/// other members.
		/// </summary>
		[Required]
		[JsonProperty(PropertyName = "FileContent", Required = Required.Always)]
		public byte[] FileContent { get; set; }


		#region Getter only

		[JsonIgnore]
		public bool AnyData
		{
			get
			{
				// An empty but non-null byte array still counts as data.
				return !string.IsNullOrEmpty(FileName) || FileContent != null;
			}

		}

		public string FileContentAsString
		{
			get
			{
				// Null and zero-length content both give null rather than an empty string. Any
				// other bytes are decoded as UTF-8, and invalid sequences become replacement
				// characters.
				if (FileContent == null || FileContent.Length == 0)
				{
					return null;
				}
				else
				{
					return System.Text.Encoding.UTF8.GetString(FileContent);
				}
			}
		}

		#endregion

		#region Should serialize property methods

		public bool ShouldSerializeFileName()
		{
			return !string.IsNullOrEmpty(FileName);
		}

		public bool ShouldSerializeFileDateTime()
		{
			// Writing the date depends on FileName, not on the date itself, so the date is left
			// out whenever the name is empty.
			return !string.IsNullOrEmpty(FileName);
		}

		public bool ShouldSerializeFileContent()
		{
			return FileContent != null;
		}

		#endregion
	}
}
