/*
 * Collects the search filters and renders them as the path and query string of a product search
 * request; AMPWrapper then puts the base URL in front and the appid after. Each filter renders
 * itself and returns an empty string when unset, so ToUrl can skip it.
 */
using System;
using System.Text;

namespace NorroVio.AMPNet.Common {
	public class SearchParameters {
		private int _pageSize;
		private int _pageNumber;
		private CurrencyType _currency;
		private CategoryParameterList _categories;
		private DateRangeParameter _dateRange;
		private MerchantParameterList _merchants;
		private QueryParameter _query;
		private PriceRangeParameter _priceRange;

		public int PageSize {
			get { return _pageSize; }
			set { _pageSize = value; }
		}

		public int PageNumber {
			get { return _pageNumber; }
			set { _pageNumber = value; }
		}

		public CurrencyType Currency {
			get { return _currency; }
			set { _currency = value; }
		}
		
		public CategoryParameterList Categories {
			get { return _categories; }
			set { _categories = value; }
		}

		public DateRangeParameter DateRange {
			get { return _dateRange; }
			set { _dateRange = value; }
		}

		public MerchantParameterList Merchants {
			get { return _merchants; }
			set { _merchants = value; }
		}

		public PriceRangeParameter PriceRange {
			get { return _priceRange; }
			set { _priceRange = value; }
		}

		public QueryParameter Query {
			get { return _query; }
			set { _query = value; }
		}

		/// <summary>
		/// Page size 20, page 1 and empty filters mean a fresh instance renders only the search
		/// path, fmt=xml and the paging values.
		/// </summary>
		public SearchParameters() {
			_pageSize = 20;
			_pageNumber = 1;
			_categories = new CategoryParameterList();
			_dateRange = new DateRangeParameter();
			_merchants = new MerchantParameterList();
			_priceRange = new PriceRangeParameter();
			_query = new QueryParameter();
		}

        /// <summary>
        /// Returns the request string to which the appid parameter is appended
        /// </summary>
        /// <returns></returns>
		public string ToUrl() {
			// Path segments come first, categories before merchants. ?fmt=xml then opens the query
			// string, so every later parameter can start with &. With the defaults, the result is
			// the search name, /?fmt=xml, then the page size name =20 and the page number name =1.
			StringBuilder request = new StringBuilder();
			request.AppendFormat("{0}/", ParameterNames.PRODUCT_SEARCH);
			// Every filter property must be non-null here; the setters accept null, and a null
			// filter makes this call fail.
			request.Append(_categories.ToUrl());
			request.Append(_merchants.ToUrl());
			request.Append("?fmt=xml");
			if (!string.IsNullOrEmpty(_query.ToUrl())) request.AppendFormat("&{0}", _query.ToUrl());
			if (!string.IsNullOrEmpty(_dateRange.ToUrl())) request.AppendFormat("&{0}", _dateRange.ToUrl());
			if (!string.IsNullOrEmpty(_priceRange.ToUrl())) request.AppendFormat("&{0}", _priceRange.ToUrl());
			// Currency is added only when set, as the lowercased enum name, so USD is sent as usd.
			if (_currency != CurrencyType.Undefined) request.AppendFormat("&{0}={1}", ParameterNames.CURRENCY, _currency.ToString().ToLower());
			request.AppendFormat("&{0}={1}&{2}={3}", ParameterNames.PAGE_SIZE, _pageSize, ParameterNames.PAGE_NUMBER, _pageNumber);
			return request.ToString();
		}
	}
}
