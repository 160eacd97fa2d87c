/*
 * Turns an XML string into an object of the given type using XmlSerializer. The reader's
 * XmlResolver is null, so resources the document references are not fetched. Any failure becomes a
 * DeserializationException, and the reader is closed either way.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace NorroVio.AMPNet.Utils {
	public class Serialization {
		public Serialization() {
		}
		public static object Deserialize(string xml, Type type) {
			object obj = null;
            XmlReader reader = null;
			try {
				XmlSerializer serializer = new XmlSerializer(type);
				XmlTextReader textReader = new XmlTextReader(new StringReader(xml));
				textReader.XmlResolver = null;
				reader = textReader;
				obj = serializer.Deserialize(reader);
			} catch (Exception e) {
				throw new DeserializationException(e);
            } finally {
                if (reader != null) reader.Close();
			}
			return obj;
		}
	}
}
