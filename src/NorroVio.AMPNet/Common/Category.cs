/*
 * Plain data holder for one product category, with an integer id, a name and a resource URI.
 */
namespace NorroVio.AMPNet.Common {
	public class Category {
		private int _categoryId;
		private string _name;
		private string _resourceUri;

		public int CategoryId {
			get { return _categoryId; }
			set { _categoryId = value; }
		}

		public string Name {
			get { return _name; }
			set { _name = value; }
		}

		public string ResourceUri {
			get { return _resourceUri; }
			set { _resourceUri = value; }
		}
	}
}
