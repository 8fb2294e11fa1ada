namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISplitFeeSearchParameter
    {
        ISearchListOption SplitByUserList { get; set; }
    }
}
