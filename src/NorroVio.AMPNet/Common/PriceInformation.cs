/*
 * Data holder pairing a currency string with an MSRP and a price as decimals; both decimals are 0
 * when unset.
 */
namespace NorroVio.AMPNet.Common {
	public class PriceInformation {
		private string _currency;
		private decimal _MSRP;
		private decimal _price;

		public string Currency {
			get { return _currency; }
			set { _currency = value; }
		}

		public decimal MSRP {
			get { return _MSRP; }
			set { _MSRP = value; }
		}

		public decimal Price {
			get { return _price; }
			set { _price = value; }
		}
	}
}
