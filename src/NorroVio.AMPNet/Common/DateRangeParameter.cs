/*
 * Date filter that treats DateTime.MinValue, the default, as unset. It emits only a from date,
 * only a to date, both joined by &, or nothing.
 */
using System;
using System.Globalization;
namespace NorroVio.AMPNet.Common {
	public class DateRangeParameter : Parameter {
		private DateTime _start;
		private DateTime _end;

		public DateTime Start {
			get { return _start; }
			set { _start = value; }
		}

		public DateTime End {
			get { return _end; }
			set { _end = value; }
		}

		public string ToUrl() {
			string dateRange = string.Empty;
			// MM/dd/yyyy is formatted under the invariant culture, so the separator is a slash
			// whatever the current culture is.
			if (_start != DateTime.MinValue && _end == DateTime.MinValue) dateRange = string.Format(CultureInfo.InvariantCulture, "{0}={1:MM/dd/yyyy}", ParameterNames.DATE_FROM, _start);
			if (_start == DateTime.MinValue && _end != DateTime.MinValue) dateRange = string.Format(CultureInfo.InvariantCulture, "{0}={1:MM/dd/yyyy}", ParameterNames.DATE_TO, _end);
			// When both dates are set, the from part comes first. Nothing checks that Start is
			// before End.
			if (_start != DateTime.MinValue && _end != DateTime.MinValue) dateRange = string.Format(CultureInfo.InvariantCulture, "{0}={1:MM/dd/yyyy}&{2}={3:MM/dd/yyyy}", ParameterNames.DATE_FROM, _start, ParameterNames.DATE_TO, _end);
			return dateRange;
		}
	}
}
