/*
 * Data holder for one product as XmlSerializer builds it, either from a get-product response or
 * inside search results. Its reference fields stay null when the XML lacks them.
 */
namespace NorroVio.AMPNet.Common {
	/// <summary>
	/// Encapsulates a Product
	/// </summary>
	public class Product {
		/// <summary>
		/// ResourceKey is a long, the same key type that AMP.GetProduct takes to fetch this
		/// product.
		/// </summary>
		private long _resourceKey;
		private string _resourceUri;
		private string _name;
		private string _summary;
		private string _productUrl;
		private int _quantity;
		/// <summary>
		/// Currency is a free string here, unlike the CurrencyType enum used when building a search
		/// request.
		/// </summary>
		private string _currency;
		/// <summary>
		/// Price and MSRP default to 0 when absent, which cannot be told apart from a real zero.
		/// </summary>
		private decimal _price;
		private decimal _MSRP;		
		private bool _adultItem;
		private bool _featuredItem;
		private ProductDimensions _dimensions;
		private PictureList _pictures;
		private CategoryList _categories;
		/// <summary>
		/// The nested Merchant's ResourceKey is the key type AMP.GetMerchant takes.
		/// </summary>
		private Merchant _merchant;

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

		public string Summary {
			get { return _summary; }
			set { _summary = value; }
		}

		public string ProductUrl {
			get { return _productUrl; }
			set { _productUrl = value; }
		}

		public int Quantity {
			get { return _quantity; }
			set { _quantity = value; }
		}

		public string Currency {
			get { return _currency; }
			set { _currency = value; }
		}

		public decimal Price {
			get { return _price; }
			set { _price = value; }
		}

		public decimal MSRP {
			get { return _MSRP; }
			set { _MSRP = value; }
		}

		public bool AdultItem {
			get { return _adultItem; }
			set { _adultItem = value; }
		}

		public bool FeaturedItem {
			get { return _featuredItem; }
			set { _featuredItem = value; }
		}

		public ProductDimensions Dimensions {
			get { return _dimensions; }
			set { _dimensions = value; }
		}

		public PictureList Pictures {
			get { return _pictures; }
			set { _pictures = value; }
		}

		public CategoryList Categories {
			get { return _categories; }
			set { _categories = value; }
		}

		public Merchant Merchant {
			get { return _merchant; }
			set { _merchant = value; }
		}
	}
}
