/*
 * Category parameter that passes its CategorySearch string through unchanged, so a caller can
 * write the category item text directly.
 */
namespace NorroVio.AMPNet.Common {
	public class CategoryParameterStaight : CategoryParameter {
		private string _categorySearch;

		public string CategorySearch {
			get { return _categorySearch; }
			set { _categorySearch = value; }
		}

		public CategoryParameterStaight() {
		}

		public CategoryParameterStaight(string categorySearch) {
			_categorySearch = categorySearch;
		}

		public string ToUrl() {
			return _categorySearch;
		}
	}
}
