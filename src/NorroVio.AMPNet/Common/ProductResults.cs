/*
 * Deserialized search response holding the page parameters, a total item count and the products
 * returned. TotalItems is stored apart from Products, so nothing here keeps the two in step.
 */
namespace NorroVio.AMPNet.Common {
	/// <summary>
	/// Encapsulates a product search response
	/// </summary>
	public class ProductResults {
		private ResultParameters _parameters;
		private int _totalItems;
		private ProductList _products;

		public ResultParameters Parameters {
			get { return _parameters; }
			set { _parameters = value; }
		}

		public int TotalItems {
			get { return _totalItems; }
			set { _totalItems = value; }
		}

		public ProductList Products {
			get { return _products; }
			set { _products = value; }
		}
	}
}
