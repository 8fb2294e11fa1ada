/*
 * Holds a result string alongside an error state and error text.
 */
using Ixledor.Dramevio.Enums;

namespace Ixledor.Dramevio.Arguments
{
	public class OpenAiResults
	{
		public string ResultString { get; set; }
		public OpenAiErrorState Error { get; set; }
		public string ErrorString { get; set; }
	}
}
