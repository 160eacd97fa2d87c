/*
 * Verifies how SearchParameters.ToUrl turns search settings into a relative REST path and query
 * string, and how AMP adds the host and application id. Each test builds a fresh SearchParameters,
 * sets one feature or a mix, and compares the result with an expected string, ignoring case. In
 * the expected strings a category or merchant segment comes first in the path, fmt=xml opens the
 * query string, and the paging defaults pgsz=20 and pgno=1 close it. Two tests switch the current
 * culture to de-DE to show that numbers and dates are formatted the same under any culture, then
 * restore the culture in a finally block.
 */
using System;
using System.Globalization;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using NorroVio.AMPNet.Common;
using NorroVio.AMPNet.Utils;

namespace NorroVio.AMPNet.Tester {
    [TestClass]
    public class ProductRequestUrlTest {
        private TestContext testContextInstance;
        public ProductRequestUrlTest() { }

        public TestContext TestContext {
            get {
                return testContextInstance;
            }
            set {
                testContextInstance = value;
            }
        }

        [TestMethod]
        public void TestSimpleQuery() {
            AMP amp = new AMP();
            string restUrl = "products/?fmt=xml&q=(\"chair\")&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("chair");
            string url = spars.ToUrl();
            // The third argument makes the comparison case-insensitive, so only the characters and
            // their order matter. Terms are not URL-encoded: the quotes, parentheses and spaces
            // appear raw in the expected string.
            Assert.AreEqual(restUrl, url, true);

        }

        [TestMethod]
        public void TestQueryMulipleKeywords() {
            AMP amp = new AMP();
            // Each included term is wrapped as ("term") and joined to the others by " AND " in the
            // order added.
            string restUrl = "products/?fmt=xml&q=(\"chair\") AND (\"wood\") AND (\"vintage\")&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("chair");
            spars.Query.IncludeTerms("wood");
            spars.Query.IncludeTerms("vintage");
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestQueryKeywordsIncludedAndExcluded() {
            AMP amp = new AMP();
            // Excluded keywords are gathered into one group after the included terms, NOT ("tiger
            // woods" OR "woodland"), and the space inside a phrase is kept.
            string restUrl =
                "products/?fmt=xml&q=(\"chair\") AND (\"wood\") AND (\"vintage\") NOT (\"tiger woods\" OR \"woodland\")&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("chair");
            spars.Query.IncludeTerms("wood");
            spars.Query.IncludeTerms("vintage");
            spars.Query.ExcludeKeyword("tiger woods");
            spars.Query.ExcludeKeyword("woodland");
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }
        [TestMethod]
        public void TestCategory1() {
            AMP amp = new AMP();
            // Categories go into the path as products/category/<list>/ ahead of the query string;
            // with no query terms the q parameter is left out entirely.
            string restUrl = "products/category/+1000--/?fmt=xml&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Categories.Add(new CategoryParameterDetail(1000, CategoryParameterOption.ExcludeChildren));
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestCategory2() {
            AMP amp = new AMP();
            // The category list is comma-separated in insertion order. Per the expected strings,
            // ExcludeChildren is written as "+1000--" and IncludeChildren as "1001++".
            string restUrl = "products/category/+1000--,1001++/?fmt=xml&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Categories.Add(new CategoryParameterDetail(1000, CategoryParameterOption.ExcludeChildren));
            spars.Categories.Add(new CategoryParameterDetail(1001, CategoryParameterOption.IncludeChildren));
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestCategory3() {
            AMP amp = new AMP();
            string restUrl = "products/category/+1000--,1001++,-1002--/?fmt=xml&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Categories.Add(new CategoryParameterDetail(1000, CategoryParameterOption.ExcludeChildren));
            spars.Categories.Add(new CategoryParameterDetail(1001, CategoryParameterOption.IncludeChildren));
            // ExcludeCategoryAndChildren is written with a leading "-" and a trailing "--", giving
            // "-1002--".
            spars.Categories.Add(new CategoryParameterDetail(1002, CategoryParameterOption.ExcludeCategoryAndChildren));
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestCategory4() {
            AMP amp = new AMP();
            string restUrl = "products/category/+1000--,1001++,-1002--,-1003++/?fmt=xml&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Categories.Add(new CategoryParameterDetail(1000, CategoryParameterOption.ExcludeChildren));
            spars.Categories.Add(new CategoryParameterDetail(1001, CategoryParameterOption.IncludeChildren));
            spars.Categories.Add(new CategoryParameterDetail(1002, CategoryParameterOption.ExcludeCategoryAndChildren));
            // ExcludeCategoryIncludeChilden gives "-1003++", completing the four prefix and suffix
            // combinations.
            spars.Categories.Add(new CategoryParameterDetail(1003, CategoryParameterOption.ExcludeCategoryIncludeChilden));
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestCategory4PlusQuery() {
            AMP amp = new AMP();
            // The categories stay in the path while the query terms go into q, so the two can be
            // used together.
            string restUrl = "products/category/+1000--,1001++,-1002--,-1003++/?fmt=xml&q=(\"chair\") AND (\"wood\")&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Categories.Add(new CategoryParameterDetail(1000, CategoryParameterOption.ExcludeChildren));
            spars.Categories.Add(new CategoryParameterDetail(1001, CategoryParameterOption.IncludeChildren));
            spars.Categories.Add(new CategoryParameterDetail(1002, CategoryParameterOption.ExcludeCategoryAndChildren));
            spars.Categories.Add(new CategoryParameterDetail(1003, CategoryParameterOption.ExcludeCategoryIncludeChilden));
            spars.Query.IncludeTerms("chair");
            spars.Query.IncludeTerms("wood");
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
          
        }


        [TestMethod]
        public void TestPriceRangeFrom() {
            AMP amp = new AMP();
            // With only Start set, the price is written with two decimals and an open upper end,
            // so 50 becomes "50.00-".
            string restUrl = "products/?fmt=xml&pr=50.00-&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.PriceRange.Start = 50;
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }
        [TestMethod]
        public void TestPriceRangeTo() {
            AMP amp = new AMP();
            // With only End set, the lower bound is written as 0.00, so End 100 becomes
            // "0.00-100.00" instead of a range with an open start.
            string restUrl = "products/?fmt=xml&pr=0.00-100.00&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.PriceRange.End =100;
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestPriceRangeFromTo() {
            AMP amp = new AMP();
            string restUrl = "products/?fmt=xml&pr=50.00-100.00&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.PriceRange.Start = 50;
            spars.PriceRange.End = 100;
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
            spars.PriceRange.End = 1500;
            CultureInfo culture = CultureInfo.CurrentCulture;
            try {
                // de-DE uses a comma as its decimal separator, yet the expected value stays
                // "50.00-1500.00", so ToUrl must format prices with a period and no group
                // separator whatever the current culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.AreEqual("products/?fmt=xml&pr=50.00-1500.00&pgsz=20&pgno=1", spars.ToUrl(), true);
            } finally {
                // Restoring the culture in finally stops a failed assertion from leaving de-DE in
                // place for later tests on the same thread.
                CultureInfo.CurrentCulture = culture;
            }
        }
        [TestMethod]
        public void TestDateRangeFrom() {
            AMP amp = new AMP();
            // Dates are written as month/day/year with zero padding, so 1 January 2009 becomes
            // 01/01/2009.
            string restUrl = "products/?fmt=xml&dfrom=01/01/2009&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.DateRange.Start = new DateTime(2009, 1, 1);
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }
        [TestMethod]
        public void TestDateRangeTo() {
            AMP amp = new AMP();
            // An end date on its own is sent as dto, with no dfrom.
            string restUrl = "products/?fmt=xml&dto=12/31/2009&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.DateRange.End = new DateTime(2009, 12, 31);
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }
        [TestMethod]
        public void TestDateRangeFromTo() {
            AMP amp = new AMP();
            string restUrl = "products/?fmt=xml&dfrom=01/01/2009&dto=12/31/2009&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.DateRange.Start = new DateTime(2009, 1, 1);
            spars.DateRange.End = new DateTime(2009, 12, 31);
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
            CultureInfo culture = CultureInfo.CurrentCulture;
            try {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                // de-DE would normally write this date as 31.12.2009, so getting the same expected
                // string back shows the date format ignores the current culture.
                Assert.AreEqual(restUrl, spars.ToUrl(), true);
            } finally {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [TestMethod]
        public void TestSimpleMerchant() {
            AMP amp = new AMP();
            // Merchant keys form their own path segment, products/merchant/<keys>/, with several
            // keys separated by commas in the order added.
            string restUrl = "products/merchant/1000/?fmt=xml&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Merchants.Add(1000);
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestMultipleMerchants() {
            AMP amp = new AMP();
            string restUrl = "products/merchant/1000,1001/?fmt=xml&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Merchants.Add(1000);
            spars.Merchants.Add(1001);
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestComplex1() {
            AMP amp = new AMP();
            // Combines a category path with query terms and both date bounds; in the expected
            // string q comes before dfrom, and dfrom comes before dto.
            string restUrl = "products/category/+1000--/?fmt=xml&q=(\"chair\") AND (\"wood\")&dfrom=01/01/2009&dto=12/31/2009&pgsz=20&pgno=1";
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("chair");
            spars.Query.IncludeTerms("wood");
            spars.Categories.Add(new CategoryParameterDetail(1000, CategoryParameterOption.ExcludeChildren));
            spars.DateRange.Start = new DateTime(2009, 1, 1);
            spars.DateRange.End = new DateTime(2009, 12, 31);
            string url = spars.ToUrl();
            Assert.AreEqual(restUrl, url, true);
        }

        [TestMethod]
        public void TestProductSearchRequestUrl() {
            // ProductSearchRequestUrl puts the configured base address in front of the relative
            // URL and appends appid as the last parameter, so this expected value depends on the
            // test configuration.
            string requestUrl = "http://127.0.0.1:18080/products/?fmt=xml&q=(\"chair\")&pgsz=20&pgno=1&appid=NorroVioTester";
            SearchParameters spars = new SearchParameters();
            spars.Query.IncludeTerms("chair");
            Assert.AreEqual(requestUrl, AMP.ProductSearchRequestUrl(spars));
        }

        [TestMethod]
        public void TestMissingApplicationId() {
            // WrapperConfig.ApplicationId is static state shared by all tests; it is saved here
            // and restored in finally so that other tests still see the configured id.
            string applicationId = WrapperConfig.ApplicationId;
            WrapperConfig.ApplicationId = null;
            try {
                // With no application id, even building a single-product request URL must throw
                // ConfigurationException.
                Assert.ThrowsExactly<ConfigurationException>(() => AMP.GetProductRequestUrl(23763289601));
            } finally {
                WrapperConfig.ApplicationId = applicationId;
            }
        }
    }
}
