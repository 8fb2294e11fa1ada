/*
 * Pairs an image's raw bytes with the content-id string that references it.
 */
namespace Ixledor.Common.Html.Lib
{
  public class CidItem
  {

    public byte[] Bytes { get; set; }

    public string Cid { get; set; }

  }
}
