/*
 * Covers product retrieval by key, the error raised for an unknown key, and the error raised when
 * XML cannot be deserialized into a Product.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using NorroVio.AMPNet.Common;
using System.Xml.Serialization;
using NorroVio.AMPNet.Utils;

namespace NorroVio.AMPNet.Tester {
    [TestClass]
    public class GetProductTest {
        private TestContext testContextInstance;
        public GetProductTest() { }

        public TestContext TestContext {
            get {
                return testContextInstance;
            }
            set {
                testContextInstance = value;
            }
        }

        [TestMethod]
        public void GetProduct() {
            long productKey = 23763289601;
            AMP amp = new AMP();
            Product product = amp.GetProduct(productKey);
            Assert.IsTrue(product.ResourceKey == productKey);

        }

        [TestMethod]
        public void GetUnknownProduct() {
            AMP amp = new AMP();
            // ThrowsExactly fails if the exception is a subclass of AMPNetException, so looking up
            // key 1 must surface that exact type.
            Assert.ThrowsExactly<AMPNetException>(() => amp.GetProduct(1));
        }

        [TestMethod]
        public void DeserializeBadXml() {
            // The XML stops inside an open element; the failure must arrive as exactly
            // DeserializationException rather than as some other exception type.
            Assert.ThrowsExactly<DeserializationException>(() => Serialization.Deserialize("<Product><ResourceKey>", typeof(Product)));
        }
    }
}
