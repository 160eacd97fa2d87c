using Microsoft.VisualStudio.TestTools.UnitTesting;
using NorroVio.AMPNet.Common;
using System.Xml.Serialization;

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
    }
}
