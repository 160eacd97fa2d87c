namespace NorroVio.AMPNet.Common {
	/// <summary>
	/// Encapsulates all Picture Information for a Product
	/// </summary>
	public class Picture {
		/// <summary>
		/// Either URL stays null when the response does not supply it.
		/// </summary>
		private string _fullSizeUrl;
		private string _thumbnailUrl;

		public string FullSizeUrl {
			get { return _fullSizeUrl; }
			set { _fullSizeUrl = value; }
		}

		public string ThumbnailUrl {
			get { return _thumbnailUrl; }
			set { _thumbnailUrl = value; }
		}
	}
}
