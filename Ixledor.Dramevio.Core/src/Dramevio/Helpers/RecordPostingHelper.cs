/*
 * Sends a list of record ids as a JSON POST to the URL in a posting configuration and reports
 * whether the server answered with a success status. PostRecords builds the body with
 * CreatePayload and hands it to PostPayload. PostPayload blocks on the shared HTTP client and,
 * when the reply is a success with a non-empty body, reads a URL out of that JSON through
 * ProcessPostResponse. The HTTP client wrapper is resolved from IoC on first use and then kept in
 * a static field for later calls.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
	public static class RecordPostingHelper
	{
		private static IIxledorHttpClientWrapper _httpClient;

		/// <summary>
		/// Resolved from the IoC container on the first access; every later access reuses the
		/// stored instance.
		/// </summary>
		private static IIxledorHttpClientWrapper HttpClient => _httpClient ?? (_httpClient = IoC.Resolve<IIxledorHttpClientWrapper>());

		/// <summary>
		/// Returns true only for a success status code. url is set only when that reply also has a
		/// non-empty JSON body with a non-empty Url; otherwise it is null.
		/// </summary>
		public static bool PostRecords(IRecordPostingConfiguration config, DramevioTableId tableId, List<int> recordIds, out string url)
		{
			return PostPayload(config, CreatePayload(config, tableId, recordIds), out url);
		}

		private static bool PostPayload(IRecordPostingConfiguration config, StringContent payload, out string url)
		{
			// An out parameter must be assigned on every path, including the catch below, so it
			// starts as null.
			url = null;

			using (var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, config.Url))
			{
				httpRequestMessage.Content = payload;

				try
				{
					// .Result blocks the calling thread until the response arrives. Any exception
					// from sending or reading is caught below, which returns false with url still
					// null.
					using (var httpResponseMessage = HttpClient.SendAsync(httpRequestMessage).Result)
					{
						var response = httpResponseMessage.Content.ReadAsStringAsync().Result;
						
						if (httpResponseMessage.IsSuccessStatusCode && !response.IsNullOrEmpty())
						{
							url = ProcessPostResponse(response);
						}

						// A success status with an empty body still returns true, with url left
						// null.
						return httpResponseMessage.IsSuccessStatusCode;
					}
				}
				catch
				{
					return false;
				}
			}
		}

		private static string ProcessPostResponse(string result)
		{
			var response = JsonConvertHelper.Deserialise<RecordPostingV1ReceiveData>(result);

			if (!response.Url.IsNullOrEmpty())
			{
				return response.Url;
			}

			return null;
		}

		/// <summary>
		/// Only the RecordPostingV1 format has a builder; any other format gives null content.
		/// </summary>
		private static StringContent CreatePayload(IRecordPostingConfiguration config, DramevioTableId tableId, List<int> recordIds)
		{
			if (config.Format == Enums.RecordPostingFormat.RecordPostingV1)
			{
				return CreateJsonPayloadV1(config, tableId, recordIds);
			}

			return null;
		}

		private static StringContent CreateJsonPayloadV1(IRecordPostingConfiguration config, DramevioTableId tableId, List<int> recordIds)
		{
			var postData = new RecordPostingV1PostData()
			{
				ButtonId = config.Id,

				ButtonName = config.Name,

				UserId = StaticUserProxy.UserProxy.User.Id,

				RecordType = (int) tableId,

				Ids = recordIds,
			};

			// The body is serialised as UTF-8 JSON and sent with the application/json content
			// type.
			return new StringContent(JsonConvertHelper.Serialise(postData), Encoding.UTF8, "application/json");
		}
	}
}
