/*
 * Category filter built from an id and an option, rendered as one URL item that
 * CategoryParameterList joins with the others.
 */
namespace NorroVio.AMPNet.Common {
	public class CategoryParameterDetail : CategoryParameter {
		private int _categoryId;
		private CategoryParameterOption _option;

		public int CategoryId {
			get { return _categoryId; }
			set { _categoryId = value; }
		}

		public CategoryParameterOption Option {
			get { return _option; }
			set { _option = value; }
		}

		/// <summary>
		/// Leaves the id at 0 and the option at IncludeChildren, the enum's first member.
		/// </summary>
		public CategoryParameterDetail() {

		}

		public CategoryParameterDetail(int categoryId, CategoryParameterOption option) {
			_categoryId = categoryId;
			_option = option;
		}

		/// <summary>
		/// Maps each option to a fixed pattern around the id. For id 42, IncludeChildren gives
		/// 42++, ExcludeChildren gives +42--, ExcludeCategoryAndChildren gives -42-- and
		/// ExcludeCategoryIncludeChilden gives -42++. A value outside these four yields an empty
		/// string.
		/// </summary>
		public string ToUrl() {
			string param = string.Empty;
			switch (_option) {
				case CategoryParameterOption.IncludeChildren:
					param = string.Format("{0}++", _categoryId);
					break;
				case CategoryParameterOption.ExcludeChildren:
					param = string.Format("+{0}--", _categoryId);
					break;
				case CategoryParameterOption.ExcludeCategoryAndChildren:
					param = string.Format("-{0}--", _categoryId);
					break;
				case CategoryParameterOption.ExcludeCategoryIncludeChilden:
					param = string.Format("-{0}++", _categoryId);
					break;
			}
			return param;
		}
	}
}
