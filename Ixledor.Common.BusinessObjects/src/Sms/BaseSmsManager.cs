/*
 * Base class for SMS provider managers. It holds the HTTP client, provider configuration and
 * logging flag that Initialise sets, and leaves Send and Receive to subclasses. Its blocking
 * helpers turn an HTTP response into its body text, or throw on a failure status. Initialise must
 * run before the first GetResult overload, which reads the client and the configured credentials.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Ixledor.Common.Interfaces.Components;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Common.Lib.Infrastructure.Net;

namespace Ixledor.Common.BusinessObjects.Sms
{
	public abstract class BaseSmsManager : ISmsManager
	{
		#region Properties
		public IIxledorHttpClientWrapper HttpClient { get; private set; }

		public int? RemainingSmsCredits { get; set; }

		public ISmsProviderConfigurationData SmsProviderConfigurationData { get; private set; }

		public bool IsExtendedLogging { get; private set; }
		#endregion

		#region Public Methods

		public virtual void Initialise(IIxledorHttpClientWrapper httpClient, ISmsProviderConfigurationData smsProviderConfigurationData, bool isExtendedLogging = false)
		{
			HttpClient = httpClient;
            SmsProviderConfigurationData = smsProviderConfigurationData;
			IsExtendedLogging = isExtendedLogging;
		}
		#endregion

		#region ISmsManager Members
		public abstract IList<IInboundSmsMessage> Receive();

		public abstract SmsState Send(IOutboundSmsMessage outboundSmsMessage);
		#endregion

		#region IDisposable Members

		/// <summary>
		/// The finalizer calls Dispose, which only drops the configuration reference; the HTTP
		/// client is not disposed here.
		/// </summary>
		~BaseSmsManager()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			SmsProviderConfigurationData = null;

			// Suppressing finalization stops the finalizer from calling Dispose again after an
			// explicit call.
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Protected Methods
		protected string GetResult(Uri endpoint)
		{
			// Sends a GET request with basic authorisation built from the configured user name and
			// password, and blocks until the response arrives.
			using (HttpRequestMessage httpRequestMessage = new(HttpMethod.Get, endpoint))
			{
				httpRequestMessage.AddBasicAuthorisationHeader(SmsProviderConfigurationData.UserName, SmsProviderConfigurationData.Password);
				using (HttpResponseMessage httpResponseMessage = HttpClient.SendAsync(httpRequestMessage).Result)
				{
					// The body is read before the status check so that it can go into the
					// exception message when the request fails.
					string content = httpResponseMessage.Content.ReadAsStringAsync().Result;

					if (!httpResponseMessage.IsSuccessStatusCode)
					{
						throw new HttpRequestException($"Error at GetResult() - StatusCode {httpResponseMessage.StatusCode} - Content {content}");
					}

					return content;
				}
			}
		}

		/// <summary>
		/// Overload for a request the subclass has already started. It blocks on the task and
		/// applies the same status check, but does not dispose the response.
		/// </summary>
		protected string GetResult(System.Threading.Tasks.Task<HttpResponseMessage> httpResponseMessage)
		{
            HttpResponseMessage httpResponseMessageResult = httpResponseMessage.Result;
            string content = httpResponseMessageResult.Content.ReadAsStringAsync().Result;

			if (!httpResponseMessageResult.IsSuccessStatusCode)
			{
				throw new HttpRequestException($"Error at GetResult() - StatusCode {httpResponseMessageResult.StatusCode} - Content {content}");
			}

			return content;
		}
		#endregion
	}
}
