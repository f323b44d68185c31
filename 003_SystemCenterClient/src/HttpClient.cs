/*
 * Downloads a URI's body as a string; any WebException yields null instead of propagating.
 */
using System;
using System.Net;

namespace SystemCenter.Client {
	class HttpClient : IHttpClient {
		
		public string Get(Uri uri) {
			using (var webClient = new WebClient()) {
				try {
					return webClient.DownloadString(uri);
				} catch (WebException) {
					return null;
				}
			}
		}
	}
}
