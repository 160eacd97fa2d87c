/*
 * Runs the library's HTTP calls. Each Process method builds its URL with the matching static Build
 * method, sends one GET through HttpWebRequest, requires status OK, reads the whole body as text
 * and deserializes it into the target type with Serialization. Build methods read WrapperConfig on
 * every call and throw ConfigurationException before any request if a setting is empty.
 * AMPNetException types pass through unchanged, and any other failure is wrapped in an
 * AMPNetException that names the operation.
 */
using System;
using System.Net;
using System.IO;
using NorroVio.AMPNet.Common;
namespace NorroVio.AMPNet.Utils {
	/// <summary>
	/// Encapsulates the AMP GAPI calls and serialization
	/// </summary>
	class AMPWrapper {
		/// <summary>
		/// Post the request, and return the results
		/// </summary>
        /// <param name="parameters">Search parameters</param>
		/// <returns></returns>
		internal ProductResults ProcessProductSearchRequest(SearchParameters parameters) {
			ProductResults response = null;
			string requestUrl = string.Empty;
			string serializedObject = string.Empty;
			HttpWebRequest searchRequest = null;
			HttpWebResponse searchResponse = null;
			try {
				requestUrl = BuildProductSearchRequestUrl(parameters);
				searchRequest = WebRequest.Create(requestUrl) as HttpWebRequest;
				// GetResponse throws WebException for error statuses such as 404 or 500, so those
				// reach the caller wrapped in AMPNetException. The status check below catches
				// other non-OK responses.
				searchResponse = searchRequest.GetResponse() as HttpWebResponse;
				if (searchResponse.StatusCode != HttpStatusCode.OK) {
					throw new HttpResponseException(searchResponse.StatusCode.ToString());
				}
				// StreamReader picks the encoding from a byte order mark, defaulting to UTF-8, and
				// does not read the charset from the response headers.
				using (StreamReader reader = new StreamReader(searchResponse.GetResponseStream())) {
					serializedObject = reader.ReadToEnd();					
				}
				// The as cast yields null instead of throwing if the result is another type. Parse
				// errors arrive as DeserializationException, which the catch passes on unchanged.
				response = Serialization.Deserialize(serializedObject, typeof(ProductResults)) as ProductResults;
			} catch (Exception ex) {
				// Checking the base type keeps ConfigurationException, HttpResponseException and
				// DeserializationException visible to callers instead of hiding them as inner
				// exceptions.
				if (ex is AMPNetException)
					throw ex;
				else
					throw new AMPNetException("Unexpected exception while processing Search Request", ex);
			}
			return response;
		}

		internal Product ProcessGetProductRequest(long resourceKey) {
			Product product = null;
			string requestUrl = string.Empty;
			string serializedObject = string.Empty;
			HttpWebRequest searchRequest = null;
			HttpWebResponse searchResponse = null;
			try {
				requestUrl = BuildGetProductRequestUrl(resourceKey);
				searchRequest = WebRequest.Create(requestUrl) as HttpWebRequest;
				searchResponse = searchRequest.GetResponse() as HttpWebResponse;
				if (searchResponse.StatusCode != HttpStatusCode.OK) {
					throw new HttpResponseException(searchResponse.StatusCode.ToString());
				}
				using (StreamReader reader = new StreamReader(searchResponse.GetResponseStream())) {
					serializedObject = reader.ReadToEnd();
				}
				product = Serialization.Deserialize(serializedObject, typeof(Product)) as Product;
			} catch (Exception ex) {
				// The resource key goes into the wrapping message so a failure can be traced to
				// the product requested.
				if (ex is AMPNetException)
					throw ex;
				else
					throw new AMPNetException(string.Format("Unexpected exception while processing Get Product (key: {0})", resourceKey), ex);
			}
			return product;
		}
		
		internal Merchant ProcessGetMerchantRequest(long resourceKey) {
			Merchant merchant = null;
			string requestUrl = string.Empty;
			string serializedObject = string.Empty;
			HttpWebRequest searchRequest = null;
			HttpWebResponse searchResponse = null;
			try {
				requestUrl = BuildGetMerchantRequestUrl(resourceKey);
				searchRequest = WebRequest.Create(requestUrl) as HttpWebRequest;
				searchResponse = searchRequest.GetResponse() as HttpWebResponse;
				if (searchResponse.StatusCode != HttpStatusCode.OK) {
					throw new HttpResponseException(searchResponse.StatusCode.ToString());
				}

				using (StreamReader reader = new StreamReader(searchResponse.GetResponseStream())) {
					serializedObject = reader.ReadToEnd();
				}
				merchant = Serialization.Deserialize(serializedObject, typeof(Merchant)) as Merchant;
			} catch (Exception ex) {
				if (ex is AMPNetException)
					throw ex;
				else
					throw new AMPNetException(string.Format("Unexpected exception while processing Get Merchant (key: {0})", resourceKey), ex);
			}
			return merchant;
		}

		/// <summary>
		/// Both settings are checked before parameters.ToUrl runs, so a missing setting is reported
		/// even for a valid search. appid is added with &amp; because the search path already
		/// contains ?fmt=xml.
		/// </summary>
		internal static string BuildProductSearchRequestUrl(SearchParameters parameters) {
			if (string.IsNullOrEmpty(WrapperConfig.ApplicationId)) throw new ConfigurationException("Application Id");
			if (string.IsNullOrEmpty(WrapperConfig.WebServicesUrl)) throw new ConfigurationException("Web Service Url");
			return string.Format("{0}{1}&appid={2}", WrapperConfig.WebServicesUrl, parameters.ToUrl(), WrapperConfig.ApplicationId);
		}

		internal static string BuildGetProductRequestUrl(long resourceKey) {
			if (string.IsNullOrEmpty(WrapperConfig.ApplicationId)) throw new ConfigurationException("Application Id");
			if (string.IsNullOrEmpty(WrapperConfig.WebServicesUrl)) throw new ConfigurationException("Web Service Url");
			// For key 123, the result is the base URL, then product/123/?fmt=xml&appid= and the
			// application id. The base is joined with no separator, so it needs its own trailing
			// slash.
			return string.Format("{0}product/{1}/?fmt=xml&appid={2}", WrapperConfig.WebServicesUrl, resourceKey, WrapperConfig.ApplicationId);
		}

		internal static string BuildGetMerchantRequestUrl(long resourceKey) {
			if (string.IsNullOrEmpty(WrapperConfig.ApplicationId)) throw new ConfigurationException("Application Id");
			if (string.IsNullOrEmpty(WrapperConfig.WebServicesUrl)) throw new ConfigurationException("Web Service Url");
			// Same shape as the product URL, with merchant/ in the path.
			return string.Format("{0}merchant/{1}/?fmt=xml&appid={2}", WrapperConfig.WebServicesUrl, resourceKey, WrapperConfig.ApplicationId);
		}
	}
}
