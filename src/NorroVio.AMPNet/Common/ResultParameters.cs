/*
 * Page number and page size carried in a deserialized search response as
 * ProductResults.Parameters.
 */
namespace NorroVio.AMPNet.Common {
	public class ResultParameters {
		private int _pageNumber;
		private int _pageSize;

		public int PageNumber {
			get { return _pageNumber; }
			set { _pageNumber = value; }
		}

		public int PageSize {
			get { return _pageSize; }
			set { _pageSize = value; }
		}
	}
}
