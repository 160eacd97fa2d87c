/*
 * Joins the URL forms of its category parameters with commas into one path segment: the category
 * parameter name, a slash, the list, and a trailing slash. An empty list gives an empty string, so
 * SearchParameters adds nothing for it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorroVio.AMPNet.Common {
	public class CategoryParameterList : List<CategoryParameter>, Parameter {
		public string ToUrl() {
			StringBuilder categoryStringBuilder = new StringBuilder();
			int i = 1;
			foreach (CategoryParameter category in this) {
				categoryStringBuilder.Append(category.ToUrl());
				if (i < this.Count) categoryStringBuilder.Append(",");
				i++;
			}
			if (categoryStringBuilder.Length > 0) {
				categoryStringBuilder.Insert(0, string.Format("{0}/", ParameterNames.CATEGORY));
				categoryStringBuilder.Append("/");
			}
			return categoryStringBuilder.ToString().Trim();
		}
	}
}
