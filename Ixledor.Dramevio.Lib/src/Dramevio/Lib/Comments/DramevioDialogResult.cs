/*
 * Dialog answers numbered 0 to 4; because Yes is 0, an unset value reads as Yes.
 */
namespace Ixledor.Dramevio.Lib.Comments
{
    public enum DramevioDialogResult
    {
        Yes = 0,
        No = 1,
        Cancel = 2,
        Ok = 3,
        Confirm = 4
    }
}
