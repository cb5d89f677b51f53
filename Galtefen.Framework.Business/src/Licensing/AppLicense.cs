/*
 * Holds a license's identifiers and round-trips them through XML with XmlSerializer. ToXML
 * serializes the instance into a memory stream and loads that into an XmlDocument. FromXML turns
 * an XML string back into an instance.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Galtefen.Framework.Business.Licensing;

[Serializable]
public class AppLicense
{
	public Guid Id { get; set; }

	public Guid ProductId { get; set; }

	public Guid ClientId { get; set; }

	public string ComputerId { get; set; }

	public string Name { get; set; }

	public XmlDocument ToXML()
	{
		XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppLicense));
		MemoryStream memoryStream = new MemoryStream();
		xmlSerializer.Serialize(memoryStream, this);
		XmlDocument xmlDocument = new XmlDocument();
		// Rewinds the stream after writing. Without this, Load would start reading at the end and
		// find no document.
		memoryStream.Seek(0L, SeekOrigin.Begin);
		xmlDocument.Load(memoryStream);
		return xmlDocument;
	}

	public static AppLicense FromXML(string XML)
	{
		XmlSerializer xmlSerializer = new XmlSerializer(typeof(AppLicense));
        MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.ASCII.GetBytes(XML));
        AppLicense licence = xmlSerializer.Deserialize(memoryStream) as AppLicense;
		return licence;
	}
}
