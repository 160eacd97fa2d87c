/*
 * Named list of Picture objects, used as the type of Product.Pictures.
 */
using System.Collections.Generic;

namespace NorroVio.AMPNet.Common {
	public class PictureList : List<Picture> {
		
	}
}
