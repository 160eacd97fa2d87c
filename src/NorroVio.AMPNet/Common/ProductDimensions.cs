/*
 * Data holder for a product's height, length, weight and width as decimals, each 0 when absent.
 * DimensionUnitType defines only Undefined, so this type itself names no unit for these values.
 */
namespace NorroVio.AMPNet.Common {
	/// <summary>
	/// Encapsulates the dimensional information for a Product
	/// </summary>
	public class ProductDimensions {
		private DimensionUnitType _unitType;
		private decimal _height;
		private decimal _length;
		private decimal _weight;
		private decimal _width;

		public DimensionUnitType UnitType {
			get { return _unitType; }
			set { _unitType = value; }
		}

		public decimal Height {
			get { return _height; }
			set { _height = value; }
		}

		public decimal Length {
			get { return _length; }
			set { _length = value; }
		}

		public decimal Weight {
			get { return _weight; }
			set { _weight = value; }
		}

		public decimal Width {
			get { return _width; }
			set { _width = value; }
		}
	}
}
