/*
 * Wraps a RestSharp client aimed at the server URL from Servers and turns each call into a Task of
 * ServerResponse. Get, Post and Put go through Request, which adds an optional JSON body.
 * PostFiles builds a multipart request instead. All of them end in Execute, which catches
 * exceptions thrown while sending and returns them in ServerResponse.Exception rather than
 * faulting the task.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.MobileApp
{
	public class RESTClient
	{
		public RESTClient(CancellationToken cancellationToken)
		{
			CancellationToken = cancellationToken;
			CreateClient();
		}

		public Task<ServerResponse> Get(String suffix)
		{
			return Request(suffix, Method.GET, null);
		}

		public Task<ServerResponse> Post(String suffix, object item)
		{
			return Request(suffix, Method.POST, item);
		}

		public Task<ServerResponse> PostFiles(String suffix, IEnumerable<KeyValuePair<String, PostFile>> files, IEnumerable<KeyValuePair<String, Object>> parameters)
		{
			var request = new RestRequest(suffix, Method.POST);
			if(files != null)
				foreach(var file in files)
				{
					request.AddFile(file.Key, file.Value.Data, file.Value.Name);
				}
			if(parameters != null)
				foreach(var param in parameters)
				{
					request.AddParameter(param.Key, param.Value);
				}
			return Execute(request);
		}

		public Task<ServerResponse> Put(String suffix, object item)
		{
			return Request(suffix, Method.PUT, item);
		}

		public Task<ServerResponse> Request(String suffix, Method method, object body)
		{
			const DataFormat bodyFormat = DataFormat.Json;
			var request = new RestRequest(suffix, method, bodyFormat);
			request.AddHeader("Accept", "*/*");
			if(body != null)
				request.AddJsonBody(body);
			return Execute(request);
		}

		void CreateClient()
		{
			String url = String.Format("{0}", Servers.GetUrl(Servers.URLKey.AppsistenciaADMIN));
			// With FailOnDeserializationError, a body that cannot be read as ServerResponse marks
			// the response as an error, which Execute then turns into an exception.
			Client = new RestClient(url) { FailOnDeserializationError = true };

			if(Runtime.IsDebug())
			{
				Client.RemoteCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => true;
			}
		}

		Task<ServerResponse> Execute(RestRequest request)
		{
			return Task.Run(async() =>
			{
				MobileApp.ServerResponse returnValue;
				try
				{
					var response = await Client.ExecuteAsync<ServerResponse>(request, CancellationToken).ConfigureAwait(true);
					if(response.ResponseStatus == ResponseStatus.Error && response.ErrorException != null)
					{
						var content = response.Content;
						// In debug builds, content starting with "<" is passed through ReplaceEx
						// with a tag pattern to make the message readable. The original exception
						// is kept as the inner one.
						if(Runtime.IsDebug() && content.IsEmptyOrNull() == false && content.Trim().StartsWith("<", StringComparison.InvariantCulture))
							throw new Exception(content.ReplaceEx("<.*?>", String.Empty), response.ErrorException);
						else
							throw response.ErrorException;
					}
					else if(response.ResponseStatus == ResponseStatus.Error)
					{
						// An error with no exception object still becomes an exception, so the
						// catch below reports it like every other failure.
						throw new Exception(response.ErrorMessage ?? String.Empty);
					}
					else
					{
						// A successful call with no body is reported as code Unknown instead of
						// null.
						if(response.Data == null)
							return new MobileApp.ServerResponse(ServerResponseCode.Unknown);
						else
							return response.Data;
					}
				}
				catch(Exception ex)
				{
					// Only Exception is set here, so Code stays at its default value.
					returnValue = new MobileApp.ServerResponse { Exception = ex };
					return returnValue;
				}
			});
		}

		CancellationToken CancellationToken;
		RestClient Client;
	}
}
