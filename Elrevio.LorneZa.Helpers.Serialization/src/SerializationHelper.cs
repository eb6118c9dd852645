/*
 * Converts objects to and from XML text with XmlSerializer, using UTF-16 (Encoding.Unicode) unless
 * an encoding is passed. Errors while reading or writing are swallowed, so callers get null or an
 * empty string instead of an exception.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;


namespace Elrevio.LorneZa.Helpers.Serialization
{
	/// <summary>
	/// Contains serialization tools
	/// </summary>
	public class SerializationHelper
	{

		/// <summary>
		/// Deserialize a byte array to an specified object.
		/// </summary>
		public static object Deserialize(byte[] definition, System.Type type) 
		{
            return Deserialize(definition, type, Encoding.Unicode);
		}

        public static object Deserialize(byte[] definition, System.Type type, Encoding encType) 
		{
			object deserializedObject = null;

			// Built outside the try, so a type XmlSerializer cannot handle throws to the caller
			// rather than yielding null.
			XmlSerializer xmlSerializer = new XmlSerializer(type);

			try 
			{
				MemoryStream memoryStream = new MemoryStream(definition);
                StreamReader reader = new StreamReader(memoryStream, encType);
				
				// The reader decodes with encType, but a byte order mark at the start of the bytes
				// can override it.
				deserializedObject = xmlSerializer.Deserialize(reader);

				reader.Close();
				memoryStream.Close();

				reader = null;
				memoryStream = null;
			} 
			catch { }

			return deserializedObject;
		}

		/// <summary>
		/// Serialize an object  to a string
		/// </summary>
		public static string Serialize(object definition) 
		{
            return Serialize(definition, Encoding.Unicode);
		}

        public static string Serialize(object definition, Encoding encType) 
		{
			string serializedString = String.Empty;

			// A null definition throws here, outside the try.
			XmlSerializer xmlSerializer = new XmlSerializer(definition.GetType());

			try 
			{
				MemoryStream memoryStream = new MemoryStream();
                StreamWriter writer = new StreamWriter(memoryStream, encType);
				
				xmlSerializer.Serialize(writer, definition);

				byte[] serializedBytes = memoryStream.ToArray();
				// With Encoding.Unicode the preamble is two bytes, so a 100-byte buffer decodes
				// bytes 2 through 99.
				int preambleLength = encType.GetPreamble().Length;
				serializedString = encType.GetString(serializedBytes, preambleLength, serializedBytes.Length - preambleLength);

				memoryStream.Close();
				memoryStream = null;
			} 
			catch { }
			   
			return serializedString;
		}
	}
}
