namespace Ixledor.Integrations.Microsoft.Word.Wordprocessing
{
	/// <summary>
	/// Format types for a simple field.
	/// </summary>
	internal enum SimpleFieldFormat
	{
		/// <summary>
		/// Numbering starts at 1, so zero is not a defined format and a default value matches no
		/// member.
		/// </summary>
		Upper = 1,
		Lower = 2,
		FirstCap = 3,
		Caps = 4
	}
}
