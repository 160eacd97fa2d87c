/*
 * Data holder for a merchant, filled from a get-merchant response. Its long ResourceKey is the key
 * type AMP.GetMerchant takes, and it is the only field MerchantComparer looks at.
 */
namespace NorroVio.AMPNet.Common {
	/// <summary>
	/// Encapsulates all information for a given merchant
	/// </summary>
	public class Merchant {
		private long _resourceKey;
		private string _resourceUri;
		private string _name;
		private string _storeUrl;

		public long ResourceKey {
			get { return _resourceKey; }
			set { _resourceKey = value; }
		}

		public string ResourceUri {
			get { return _resourceUri; }
			set { _resourceUri = value; }
		}

		public string Name {
			get { return _name; }
			set { _name = value; }
		}

		public string StoreUrl {
			get { return _storeUrl; }
			set { _storeUrl = value; }
		}
	}
}
