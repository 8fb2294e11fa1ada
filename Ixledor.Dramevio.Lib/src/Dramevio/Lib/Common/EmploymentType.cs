namespace Ixledor.Dramevio.Lib.Common
{
    public enum EmploymentType
    {
        /// <summary>
        /// Explicit, non-contiguous values 1, 9 and 4; 0 names no member.
        /// </summary>
        NonTrading = 1,
		Trading = 9,
        Umbrella = 4
    }
}
