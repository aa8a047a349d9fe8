/*
 * Writes a short-message entry's ID and text as two child elements of the current XML element, and
 * reports failure by returning false instead of throwing.
 */
using System;
using System.Xml;

internal sealed partial class ProjectFile
{
	/// <summary>
	/// Any exception returns false, including one raised after the ID element was already written,
	/// so the output may be left partial.
	/// </summary>
	private static bool WriteChildElements(XmlWriter writer, ShortMessageEntry entry)
	{
		try
		{
			WriteChildElement(writer, ResourceStringLoader.LookupString(-833885957), entry.ID.ToString());
			WriteChildElement(writer, ResourceStringLoader.LookupString(-833885310), entry.Text);
			return true;
		}
		catch (Exception)
		{
		}
		return false;
	}

	private static void WriteChildElement(XmlWriter writer, string name, string value)
	{
		writer.WriteStartElement(name);
		writer.WriteValue(value);
		writer.WriteEndElement();
	}
}
