/*
 * Runs product searches through AMP.SearchProducts and checks the totals and returned keys against
 * fixed values, so the tests pass only with the data the answering service holds. Each test fills
 * a SearchParameters object with query terms, currency, paging, price and date ranges, merchants
 * or categories, then inspects the ProductResults. TotalItems counts every match, while Products
 * holds only the requested page, and several tests rely on that difference to check paging.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using NorroVio.AMPNet.Common;



namespace NorroVio.AMPNet.Tester {
    [TestClass]
    public class ProductSearchTest {
        private TestContext testContextInstance;
        public TestContext TestContext {
            get {
                return testContextInstance;
            }
            set {
                testContextInstance = value;
            }
        }

        [TestMethod]
        public void SearchTest() {
            AMP amp = new AMP();
            SearchParameters spars = new SearchParameters();
            // "chair, bench" is passed as a single string; how IncludeTerms splits or quotes it is
            // not checked here, only the resulting matches.
            spars.Query.IncludeTerms("chair, bench");
            spars.Query.IncludeTerms("kit");
            spars.Query.ExcludeKeyword("Grinder");
            ProductResults resultset = amp.SearchProducts(spars);
            Assert.AreEqual(2, resultset.TotalItems);
            // ConvertAll turns the page's products into their keys, and CollectionAssert.AreEqual
            // checks both the keys and their order.
            CollectionAssert.AreEqual(new long[] { 41000000001, 41000000002 }, resultset.Products.ConvertAll(p => p.ResourceKey));
        }

        [TestMethod]
        public void SearchComplexSearch1() {
            AMP amp = new AMP();
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("dvd");
            spars.Currency = CurrencyType.USD;
            spars.PageSize = 10;
            // With 12 matches and 10 per page, page 2 holds matches 11 and 12, so exactly two keys
            // are expected below.
            spars.PageNumber = 2;
            spars.PriceRange.Start = 5;
            spars.PriceRange.End = 25;
            spars.DateRange.Start = new DateTime(2009, 1, 1);
            ProductResults resultset = amp.SearchProducts(spars);
            Assert.AreEqual(12, resultset.TotalItems);
            // The result's Parameters must report page 2, the page that was requested.
            Assert.AreEqual(2, resultset.Parameters.PageNumber);
            CollectionAssert.AreEqual(new long[] { 23763289611, 23763289612 }, resultset.Products.ConvertAll(p => p.ResourceKey));
        }
        [TestMethod]
        public void SearchComplexSearch2() {
            AMP amp = new AMP();
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("dvd");
            spars.Currency = CurrencyType.USD;
            // A page size of 25 is larger than the 8 expected matches, so all of them arrive on
            // page 1.
            spars.PageSize = 25;
            spars.PageNumber = 1;
            spars.PriceRange.Start = 5;
            spars.PriceRange.End = 20;
            spars.DateRange.Start = new DateTime(2009, 1, 1);
            spars.Merchants.Add(309200386);
            spars.Merchants.Add(269157890);
            ProductResults resultset = amp.SearchProducts(spars);
            Assert.AreEqual(8, resultset.TotalItems);
            CollectionAssert.AreEqual(new long[] { 23763289601, 23763289602, 23763289603, 23763289604, 23763289606, 23763289607, 23763289609, 23763289612 },
                resultset.Products.ConvertAll(p => p.ResourceKey));
        }

        [TestMethod]
        public void SearchComplexSearch3() {
            AMP amp = new AMP();
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("dvd");
            spars.Currency = CurrencyType.USD;
            spars.PageSize = 10;
            spars.PageNumber = 2;
            spars.PriceRange.Start = 5;
            spars.PriceRange.End = 10;
            spars.DateRange.Start = new DateTime(2009, 1, 1);
            spars.DateRange.End = new DateTime(2009, 3, 1);
            // CategoryParameterStaight takes the category text exactly as written, rather than
            // building it from a key and an option.
            spars.Categories.Add(new CategoryParameterStaight("1267, 1272"));
            ProductResults resultset = amp.SearchProducts(spars);
            Assert.AreEqual(3, resultset.TotalItems);
            // The 3 matches all fit on the first page of 10, so page 2 is empty even though
            // TotalItems reports 3.
            Assert.AreEqual(0, resultset.Products.Count);
        }

        [TestMethod]
        public void SearchComplexSearch4() {
            AMP amp = new AMP();
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("dvd");
            spars.Currency = CurrencyType.USD;
            spars.PageSize = 10;
            spars.PageNumber = 2;
            spars.PriceRange.Start = 5;
            spars.PriceRange.End = 10;
            spars.DateRange.Start = new DateTime(2009, 1, 1);
            spars.DateRange.End = new DateTime(2009, 3, 1);
            spars.Categories.Add(new CategoryParameterDetail(1267,CategoryParameterOption.ExcludeChildren));
            spars.Categories.Add(new CategoryParameterDetail(1272, CategoryParameterOption.ExcludeCategoryAndChildren));
            ProductResults resultset = amp.SearchProducts(spars);
            // This is the same search as the previous test, but 1267 excludes its children and
            // 1272 is excluded along with its children; the test expects a total of 1, and page 2
            // is again empty.
            Assert.AreEqual(1, resultset.TotalItems);
            Assert.AreEqual(0, resultset.Products.Count);
        }

    }
}
