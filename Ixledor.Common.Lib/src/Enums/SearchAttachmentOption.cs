/*
 * Attachment filter; the Have names alias HasAttachment, 1, and NoAttachment, 2.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum SearchAttachmentOption
  {
    Any,
    HasAttachment,
    NoAttachment,
    HaveAttachment = HasAttachment,
    DoNotHaveAttachment = NoAttachment
  }
}
