/*
 * Turns a list of integer merchant ids into one path segment: the merchant search name, a slash,
 * the ids joined by commas, and a slash. For example, ids 7 and 9 give the name then /7,9/, and an
 * empty list gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorroVio.AMPNet.Common {
	public class MerchantParameterList : List<int> {
		public string ToUrl() {
			StringBuilder merchantStringBuilder = new StringBuilder();
			int i = 1;
			foreach (int merchantId in this) {
				merchantStringBuilder.Append(merchantId);
				if (i < this.Count) merchantStringBuilder.Append(",");
				i++;
			}
			if (merchantStringBuilder.Length > 0) {
				merchantStringBuilder.Insert(0, string.Format("{0}/", ParameterNames.MERCHANT_SEARCH));
				merchantStringBuilder.Append("/");
			}
			return merchantStringBuilder.ToString().Trim();
		}
	}
}
