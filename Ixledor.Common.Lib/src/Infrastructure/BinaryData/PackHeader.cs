/*
 * Builds and recognises the 17-byte marker placed in front of packed data. It is the template text
 * with the pack type as a raw byte at index 11 and the version as two ASCII digits at indices 12
 * and 13. One constructor stamps a given type and version into the template; the other copies the
 * first 17 bytes of a buffer and checks them. Initialise does both jobs, and when the result is
 * not a valid header it clears Bytes, PackType and PackVersion, so callers can rely on
 * PackType.HasValue alone.
 */
using System;

namespace Ixledor.Common.Lib.Infrastructure.BinaryData
{
	public class PackHeader
	{
	    /// <summary>
	    /// Equals the template length: 11 prefix characters, 3 slots, then 3 closing characters.
	    /// </summary>
	    private const int LengthHeader = 17;

		const string HeaderTemplate = "<[[IXLEDOR-\0\0\0]]>";
		const int PackTypeIndex = 11;
		const int PackVersionIndex1 = 12;
		const int PackVersionIndex2 = 13;

	    public byte[] Bytes { get; private set; }

	    public bool IsValidHeader { get; private set; }

	    public PackType? PackType { get; private set; }

	    public PackVersion? PackVersion { get; private set; }

	    public PackHeader(PackType packType, PackVersion packVersion)
	    {
	        Bytes = System.Text.Encoding.UTF8.GetBytes(HeaderTemplate);
            PackType = packType;
            PackVersion = packVersion;
	        Initialise();
	    }

        /// <summary>
        /// Null or shorter input leaves Bytes null, which Initialise treats as invalid. Longer
        /// input is fine and only its prefix is read.
        /// </summary>
        public PackHeader(byte[] bytes)
		{
		    if (bytes != null && bytes.Length >= LengthHeader)
		    {
				Bytes = new byte[LengthHeader];
				Array.Copy(bytes, 0, Bytes, 0, LengthHeader);
			}
			Initialise();
		}


	    internal string Text => System.Text.Encoding.UTF8.GetString(Bytes);

        private void Initialise()
		{
			IsValidHeader = false;
            if (Bytes == null || Bytes.Length < LengthHeader)
            {
                Bytes = null;
                PackType = null;
                PackVersion = null;
            }
            else
            {
                if (!PackType.HasValue)
                {
                    // Only a byte matching a defined PackType is accepted; otherwise the type
                    // stays null and the header is rejected below.
                    if (Enum.IsDefined(typeof(PackType), (int)Bytes[PackTypeIndex]))
                    {
                        PackType = (PackType)Bytes[PackTypeIndex];
                    }
                }
                else
                {
                    Bytes[PackTypeIndex] = (byte)PackType.Value;
                    IsValidHeader = true;
                }

                if (!PackVersion.HasValue)
                {
                    byte packVersion;
                    // The slots hold decimal digits, so bytes '0' and '2' parse to 2; non-digit
                    // bytes fail the parse and leave the version null.
                    if (byte.TryParse(new string(new[] { (char)Bytes[PackVersionIndex1], (char)Bytes[PackVersionIndex2] }), out packVersion))
                    {
                        PackVersion = (PackVersion)packVersion;
                    }
                }
                else
                {
                    // D2 pads to two digits, so version 1 is written as '0','1', which the parse
                    // above reads back.
                    var values = ((byte)PackVersion.Value).ToString("D2").ToCharArray();
                    Bytes[PackVersionIndex1] = (byte)values[0];
                    Bytes[PackVersionIndex2] = (byte)values[1];
                    IsValidHeader = true;
                }

                try
                {
                    if (!PackType.HasValue || !PackVersion.HasValue)
                    {
                        IsValidHeader = false;
                    }
                    else
                    {
                        // For parsed input, the three slots are blanked back to NUL and the result
                        // is compared with the template, so every other byte of the 17 must match
                        // it exactly.
                        if (!IsValidHeader)
						{
							var chars = System.Text.Encoding.UTF8.GetChars(Bytes, 0, LengthHeader);
                            chars[PackTypeIndex] = '\0';
                            chars[PackVersionIndex1] = '\0';
                            chars[PackVersionIndex2] = '\0';
                            var text = new string(chars);
                            IsValidHeader = HeaderTemplate == text;
                        }
                    }
                }
                finally
                {
                    if (!IsValidHeader)
                    {
                        Bytes = null;
                        PackType = null;
                        PackVersion = null;
                    }
                }
            }
        }
	}
}
