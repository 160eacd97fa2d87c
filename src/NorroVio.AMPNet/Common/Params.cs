/*
 * Shared URL-rendering interfaces and the option enums. CurrencyType.Undefined is the default
 * value that SearchParameters leaves out of the request.
 */
namespace NorroVio.AMPNet.Common {
	public interface Parameter {
		string ToUrl();
	}

	public interface CategoryParameter {
		string ToUrl();
	}

	public enum CategoryParameterOption {
		IncludeChildren,
		ExcludeChildren,
		ExcludeCategoryAndChildren,
		ExcludeCategoryIncludeChilden
	}

	public enum CurrencyType {
		Undefined,
		USD
	}

	public enum DimensionUnitType {
		Undefined
	}
}
