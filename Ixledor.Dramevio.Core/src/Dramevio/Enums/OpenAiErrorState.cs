/*
 * Ok is 0, so a default value reports no error; the error states are 1 to 3.
 */
namespace Ixledor.Dramevio.Enums
{
    public enum OpenAiErrorState
    {
        Ok = 0,
        GeneralError = 1,
        TooManyRequests = 2,
        TooManyTokens = 3,
    }
}
