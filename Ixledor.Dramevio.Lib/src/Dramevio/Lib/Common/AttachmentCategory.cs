/*
 * Attachment categories, each carrying a Description attribute with its display text.
 */
using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Common
{
	public enum AttachmentCategory
	{
		[Description("General")] General = 0,
		[Description("Internal")] Internal = 1
	}
}
