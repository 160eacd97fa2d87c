/*
 * Exception hierarchy for the library. AMPNetException is the base, and its three subclasses carry
 * fixed messages for failed deserialization, a missing configuration value and a non-OK HTTP
 * status, so catching AMPNetException handles all of them.
 */
using System;

namespace NorroVio.AMPNet {
	public class AMPNetException : ApplicationException {
		public AMPNetException(string message, Exception ex) : base(message, ex) { }
		public AMPNetException(string message) : base(message) { }
	}

	public class DeserializationException : AMPNetException {
		public DeserializationException(Exception ex) : base("Could not deserialize results", ex) { }
	}

	public class ConfigurationException : AMPNetException {
		public ConfigurationException(string configKey) : base(string.Format("Configuration value not found: {0}", configKey)) { }
	}

	public class HttpResponseException : AMPNetException {
		public HttpResponseException(string statusCode) : base(string.Format("Http Status Code: {0}", statusCode)) { }
	}
}
