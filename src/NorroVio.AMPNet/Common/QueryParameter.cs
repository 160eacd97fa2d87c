/*
 * Builds the full-text query value from groups of included terms and from excluded keywords. Each
 * exact string is stored only once.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorroVio.AMPNet.Common {
	public class QueryParameter : Parameter {
		private List<string> _includeTerms;
		private List<string> _excludeKeywords;

		public QueryParameter() {
			_includeTerms = new List<string>();
			_excludeKeywords = new List<string>();
		}

		/// <summary>
		/// Each included term is split on commas into quoted, trimmed words joined by OR inside
		/// parentheses. Groups are joined by AND, and excludes follow as NOT (...) joined by OR.
		/// For example, terms "red, blue" and "shoe" with exclude "used" give the query name then
		/// =("red" OR "blue") AND ("shoe") NOT ("used"). No terms and no excludes give an empty
		/// string.
		/// </summary>
		public string ToUrl() {
			StringBuilder query = new StringBuilder();
			if (_includeTerms.Count > 0) {
				int i = 1;
				foreach (string term in _includeTerms) {
					query.AppendFormat("(");
					string[] words = term.Split(',');
					int j = 0;
					foreach (string word in words) {
						query.AppendFormat("\"{0}\"", word.Trim());
						if (j < words.Length - 1) query.Append(" OR ");
						j++;
					}
					query.AppendFormat(")");
					if (i < _includeTerms.Count) query.Append(" AND ");
					i++;
				}
			}
			if (_excludeKeywords.Count > 0) {
				query.AppendFormat(" NOT (");
				int i = 1;
				foreach (string exclude in _excludeKeywords) {
					query.AppendFormat("\"{0}\"", exclude.Trim());
					if (i < _excludeKeywords.Count) query.Append(" OR ");
					i++;
				}
				query.AppendFormat(")");
			}
			if (query.Length > 0) query.Insert(0, string.Format("{0}=", ParameterNames.QUERY));
			return query.ToString().Trim();
		}
		
		/// <summary>
		/// Duplicates are detected by exact string match, so "a,b" and "a, b" are both kept.
		/// </summary>
		public void IncludeTerms(string terms){
			if (!_includeTerms.Contains(terms)) _includeTerms.Add(terms);
		}

		public void ExcludeKeyword(string keyword) {
			if (!_excludeKeywords.Contains(keyword)) _excludeKeywords.Add(keyword);
		}
	}
}
