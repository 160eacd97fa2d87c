/*
 * Named list of Category objects, used as the type of Product.Categories.
 */
using System.Collections.Generic;

namespace NorroVio.AMPNet.Common {
	public class CategoryList : List<Category>{

	}
}
