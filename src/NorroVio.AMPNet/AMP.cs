/*
 * Public entry point. Each instance method creates a fresh AMPWrapper, so calls share no
 * per-instance state, and runs one HTTP request that returns a deserialized ProductResults,
 * Product or Merchant. The static methods return the same request URLs without sending anything.
 */
using NorroVio.AMPNet.Common;
using NorroVio.AMPNet.Utils;

namespace NorroVio.AMPNet {
	public class AMP {
		public ProductResults SearchProducts(SearchParameters parameters) {
			AMPWrapper wrapper = new AMPWrapper();
			return wrapper.ProcessProductSearchRequest(parameters);
		}
		
		public Product GetProduct(long resourceKey) {
			AMPWrapper wrapper = new AMPWrapper();
			return wrapper.ProcessGetProductRequest(resourceKey);
		}

		public Merchant GetMerchant(long resourceKey) {
			AMPWrapper wrapper = new AMPWrapper();
			return wrapper.ProcessGetMerchantRequest(resourceKey);
		}

		/// <summary>
		/// Returns the exact URL that SearchProducts would request, appid included.
		/// </summary>
		public static string ProductSearchRequestUrl(SearchParameters parameters) {
			return AMPWrapper.BuildProductSearchRequestUrl(parameters);
		}

		public static string GetProductRequestUrl(long resourceKey) {
			return AMPWrapper.BuildGetProductRequestUrl(resourceKey);
		}

		public static string GetMerchantRequestUrl(long resourceKey) {
			return AMPWrapper.BuildGetMerchantRequestUrl(resourceKey);
		}
	}
}
