/*
 * Checks merchant lookup and the merchant data inside search results through the AMP client. One
 * test fetches a merchant by key and expects the same key back. The other searches for "dvd",
 * reduces the products' merchants to distinct ones and compares their keys with a fixed list, so
 * it passes only with the data the answering service returns.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using NorroVio.AMPNet.Common;
using System.Xml.Serialization;
using System.Linq;

namespace NorroVio.AMPNet.Tester {
    [TestClass]
    public class GetMerchantTest {
        private TestContext testContextInstance;
        public GetMerchantTest() { }

        public TestContext TestContext {
            get {
                return testContextInstance;
            }
            set {
                testContextInstance = value;
            }
        }

        [TestMethod]
        public void GetMerchant() {
            long merchantKey = 303171074;
            AMP amp = new AMP();
            Merchant merchant = amp.GetMerchant(merchantKey);
            Assert.IsTrue(merchant.ResourceKey == merchantKey);

        }

        [TestMethod]
        public void DistinctMerchantsOfSearch() {
            AMP amp = new AMP();
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("dvd");
            ProductResults resultset = amp.SearchProducts(spars);
            // Distinct keeps the first occurrence of each merchant in product order, so the
            // expected list is order-sensitive; MerchantComparer, not reference identity, decides
            // which merchants count as equal.
            var merchantKeys = resultset.Products.Select(p => p.Merchant).Distinct(new MerchantComparer()).Select(m => m.ResourceKey).ToList();
            CollectionAssert.AreEqual(new long[] { 309200386, 269157890, 311852044 }, merchantKeys);
        }
    }
}
