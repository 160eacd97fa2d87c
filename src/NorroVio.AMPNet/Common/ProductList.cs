using System.Collections.Generic;

namespace NorroVio.AMPNet.Common {
    /// <summary>
    /// Encapsulates a list of Products
    /// </summary>
    public class ProductList : List<Product> {

    }
}
