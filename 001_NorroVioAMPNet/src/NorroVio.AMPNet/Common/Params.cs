namespace NorroVio.AMPNet.Common {
	public interface CategoryParameter {
		string ToUrl();
	}

	public enum CategoryParameterOption {
		IncludeChildren,
		ExcludeChildren,
		ExcludeCategoryAndChildren,
		ExcludeCategoryIncludeChilden
	}
}
