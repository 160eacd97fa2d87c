/*
 * Price filter rendered as the price name, an equals sign, and bounds formatted to two decimals
 * under the invariant culture.
 */
using System.Globalization;
namespace NorroVio.AMPNet.Common {
	public class PriceRangeParameter : Parameter{
		private decimal _start;
		private decimal _end;

		public decimal Start {
			get { return _start; }
			set { _start = value; }
		}

		public decimal End {
			get { return _end; }
			set { _end = value; }
		}

		public string ToUrl() {
			// Equal bounds, including the default 0 and 0, produce nothing. If End is 0 and Start
			// is 10, the result is the price name followed by =10.00-, which leaves the upper
			// bound open.
			if (_start == _end) return string.Empty;
			if (_end == 0) return string.Format(CultureInfo.InvariantCulture, "{0}={1:F2}-", ParameterNames.PRICE, _start);
			return string.Format(CultureInfo.InvariantCulture, "{0}={1:F2}-{2:F2}", ParameterNames.PRICE, _start, _end);
		}
	}
}
