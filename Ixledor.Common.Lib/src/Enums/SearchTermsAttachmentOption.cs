/*
 * Attachment filter; None is another name for Any, 0.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum SearchTermsAttachmentOption
  {
    Any,
    HasAttachment,
    NoAttachment,
    None = Any
  }
}
