// Stand-in for the AMP web service, which can't be reached here. It listens on 127.0.0.1 and answers the three
// requests that AMPWrapper builds (products/..., product/{key}/, merchant/{key}/) from catalogue.xml beside it,
// as the XML that Serialization.Deserialize reads into the library's classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AmpServer {
	class Program {
		const string Prefix = "http://127.0.0.1:18080/";
		static XElement _catalogue;

		static void Main() {
			_catalogue = XElement.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "catalogue.xml"));
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(Prefix);
			listener.Start();
			Console.WriteLine("AMP stand-in listening on {0}", Prefix);
			while (true) {
				HttpListenerContext context = listener.GetContext();
				XElement answer = null;
				try {
					answer = Answer(context.Request);
					context.Response.StatusCode = answer == null ? 404 : 200;
				} catch (FormatException) {
					context.Response.StatusCode = 400;
				}
				if (answer != null) {
					byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
					context.Response.ContentType = "text/xml; charset=utf-8";
					context.Response.OutputStream.Write(body, 0, body.Length);
				}
				context.Response.Close();
			}
		}

		static XElement Answer(HttpListenerRequest request) {
			string[] path = Uri.UnescapeDataString(request.Url.AbsolutePath).Trim('/').Split('/');
			if (path.Length == 2 && path[0] == "product") return ProductXml(Find("Product", "key", path[1]));
			if (path.Length == 2 && path[0] == "merchant") return MerchantXml(Find("Merchant", "key", path[1]));
			if (path[0] != "products") return null;

			IEnumerable<XElement> products = _catalogue.Elements("Product");
			for (int i = 1; i + 1 < path.Length; i += 2) {
				string[] items = path[i + 1].Split(',').Select(item => item.Trim()).ToArray();
				if (path[i] == "merchant") products = products.Where(p => items.Contains((string)p.Attribute("merchant")));
				if (path[i] == "category") products = ByCategory(products, items);
			}
			string q = request.QueryString["q"];
			if (!string.IsNullOrEmpty(q)) products = ByQuery(products, q);
			string price = request.QueryString["pr"];
			if (!string.IsNullOrEmpty(price)) {
				string[] range = price.Split('-');
				decimal from = decimal.Parse(range[0], NumberStyles.Number, CultureInfo.InvariantCulture);
				products = products.Where(p => (decimal)p.Attribute("price") >= from);
				if (range[1] != string.Empty) {
					decimal to = decimal.Parse(range[1], NumberStyles.Number, CultureInfo.InvariantCulture);
					products = products.Where(p => (decimal)p.Attribute("price") <= to);
				}
			}
			string dateFrom = request.QueryString["dfrom"];
			if (dateFrom != null) products = products.Where(p => (DateTime)p.Attribute("listed") >= ParseDate(dateFrom));
			string dateTo = request.QueryString["dto"];
			if (dateTo != null) products = products.Where(p => (DateTime)p.Attribute("listed") <= ParseDate(dateTo));
			string currency = request.QueryString["cur"];
			if (currency != null) products = products.Where(p => string.Equals((string)p.Attribute("currency"), currency, StringComparison.OrdinalIgnoreCase));

			int pageSize = int.Parse(request.QueryString["pgsz"] ?? "20");
			int pageNumber = int.Parse(request.QueryString["pgno"] ?? "1");
			List<XElement> found = products.ToList();
			return new XElement("ProductResults",
				new XElement("Parameters", new XElement("PageNumber", pageNumber), new XElement("PageSize", pageSize)),
				new XElement("TotalItems", found.Count),
				new XElement("Products", found.Skip((pageNumber - 1) * pageSize).Take(pageSize).Select(ProductXml)));
		}

		/// <summary>
		/// Items [+|-]id[++|--]: the sign puts the category itself in or out (default in), ++ or -- its child categories
		/// </summary>
		static IEnumerable<XElement> ByCategory(IEnumerable<XElement> products, string[] items) {
			HashSet<string> included = new HashSet<string>();
			HashSet<string> excluded = new HashSet<string>();
			foreach (string item in items) {
				string id = item.Trim('+', '-');
				(item.StartsWith("-") ? excluded : included).Add(id);
				if (item.EndsWith("++")) included.UnionWith(Descendants(id));
				if (item.EndsWith("--")) excluded.UnionWith(Descendants(id));
			}
			return products.Where(p => {
				string[] categories = ((string)p.Attribute("categories")).Split(',');
				return (included.Count == 0 || categories.Any(included.Contains)) && !categories.Any(excluded.Contains);
			});
		}

		static IEnumerable<string> Descendants(string id) {
			foreach (XElement child in _catalogue.Elements("Category").Where(c => (string)c.Attribute("parent") == id)) {
				yield return (string)child.Attribute("id");
				foreach (string grandChild in Descendants((string)child.Attribute("id"))) yield return grandChild;
			}
		}

		/// <summary>
		/// q as QueryParameter writes it: ("a" OR "b") AND ("c") NOT ("d" OR "e"), matched in name and summary
		/// </summary>
		static IEnumerable<XElement> ByQuery(IEnumerable<XElement> products, string q) {
			int not = q.IndexOf("NOT (");
			string included = not < 0 ? q : q.Substring(0, not);
			string[] excluded = Words(not < 0 ? string.Empty : q.Substring(not));
			List<string[]> groups = Regex.Matches(included, @"\(([^)]*)\)").Select(group => Words(group.Value)).ToList();
			return products.Where(p => {
				string text = string.Format("{0} {1}", p.Attribute("name"), p.Attribute("summary")).ToLowerInvariant();
				return groups.All(group => group.Any(text.Contains)) && !excluded.Any(text.Contains);
			});
		}

		static string[] Words(string group) {
			return Regex.Matches(group, "\"([^\"]*)\"").Select(word => word.Groups[1].Value.ToLowerInvariant()).ToArray();
		}

		static DateTime ParseDate(string date) {
			return DateTime.ParseExact(date, "MM/dd/yyyy", CultureInfo.InvariantCulture);
		}

		static XElement Find(string name, string attribute, string value) {
			return _catalogue.Elements(name).FirstOrDefault(e => (string)e.Attribute(attribute) == value);
		}

		static XElement ProductXml(XElement product) {
			if (product == null) return null;
			return new XElement("Product",
				new XElement("ResourceKey", (string)product.Attribute("key")),
				new XElement("Name", (string)product.Attribute("name")),
				new XElement("Summary", (string)product.Attribute("summary")),
				new XElement("Currency", (string)product.Attribute("currency")),
				new XElement("Price", (string)product.Attribute("price")),
				MerchantXml(Find("Merchant", "key", (string)product.Attribute("merchant"))),
				new XElement("Categories", ((string)product.Attribute("categories")).Split(',').Select(id => new XElement("Category",
					new XElement("CategoryId", id),
					new XElement("Name", (string)Find("Category", "id", id).Attribute("name"))))));
		}

		static XElement MerchantXml(XElement merchant) {
			if (merchant == null) return null;
			return new XElement("Merchant",
				new XElement("ResourceKey", (string)merchant.Attribute("key")),
				new XElement("Name", (string)merchant.Attribute("name")));
		}
	}
}
