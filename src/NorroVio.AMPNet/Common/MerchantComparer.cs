/*
 * Equality comparer for Merchant that compares and hashes only ResourceKey, so equality and hash
 * stay consistent for Distinct or dictionary use.
 */
using System.Collections.Generic;

namespace NorroVio.AMPNet.Common {
	public class MerchantComparer : IEqualityComparer<Merchant> {
		#region IEqualityComparer<Merchant> Members

		public bool Equals(Merchant m1, Merchant m2) {
			if (m1.ResourceKey == m2.ResourceKey) {
				return true;
			} else {
				return false;
			}
		}

		public int GetHashCode(Merchant m1) {
			return m1.ResourceKey.GetHashCode();
		}

		#endregion
	}
}
