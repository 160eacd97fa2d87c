/*
 * Reads the base URL and application id from appSettings once, on first use of the class. Both are
 * null if the key is missing, and they stay public static fields that code can overwrite.
 */
using System;
using System.Configuration;

namespace NorroVio.AMPNet.Utils {
	public class WrapperConfig {
        public static string WebServicesUrl;
        public static string ApplicationId;

		static WrapperConfig() {
            WebServicesUrl = ConfigurationManager.AppSettings["AMP_WebServicesUrl"];
            ApplicationId = ConfigurationManager.AppSettings["AMP_ApplicationId"];
		}
	}
}
