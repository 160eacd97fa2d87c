using System;
using System.Linq;
using NorroVio.AMPNet.Common;

namespace NorroVio.AMPNet.Example {
	/// <summary>
	/// Searches AMP for the terms given as arguments (each one group, commas OR-ing its words),
	/// then gets the first product and its merchant by their resource keys
	/// </summary>
	class Program {
		/// <summary>
		/// Each argument becomes one IncludeTerms group, and the groups are joined by AND, so every
		/// argument must match.
		/// </summary>
		static void Main(string[] args) {
			SearchParameters parameters = new SearchParameters();
			foreach (string terms in args) parameters.Query.IncludeTerms(terms);
			AMP amp = new AMP();
			try {
				// The URL is printed before the request, so it shows even when the search then
				// fails.
				Console.WriteLine(AMP.ProductSearchRequestUrl(parameters));
				ProductResults results = amp.SearchProducts(parameters);
				Console.WriteLine("TotalItems: {0}", results.TotalItems);
				foreach (Product product in results.Products) {
					Console.WriteLine("  {0}  {1}  {2} {3}  {4}", product.ResourceKey, product.Name, product.Price, product.Currency, product.Merchant.Name);
				}
				Console.WriteLine("Merchants:");
				// Distinct with MerchantComparer lists each merchant once, in first-seen order,
				// although several products share it.
				foreach (Merchant merchant in results.Products.Select(p => p.Merchant).Distinct(new MerchantComparer())) {
					Console.WriteLine("  {0}  {1}", merchant.ResourceKey, merchant.Name);
				}
				// Products can be empty, even when TotalItems is above zero, so this guards
				// Products[0].
				if (results.Products.Count > 0) {
					Product product = amp.GetProduct(results.Products[0].ResourceKey);
					Console.WriteLine("Product {0}: {1}, {2} {3}", product.ResourceKey, product.Name, product.Price, product.Currency);
					Merchant merchant = amp.GetMerchant(product.Merchant.ResourceKey);
					Console.WriteLine("Merchant {0}: {1}", merchant.ResourceKey, merchant.Name);
				}
			} catch (AMPNetException ex) {
				// Only AMPNetException is handled here; any other exception ends the program.
				Console.WriteLine(ex.Message);
			}
		}
	}
}
