/*
 * Writes a fixed XML document, built entirely from UiConstants values, to the path in
 * UiConstants.kgv. Elements nest in call order, and each WriteEndElement closes the most recently
 * opened one.
 */
using System;
using System.Xml;

namespace Paie.traitement.fichiers
{
    class XmlExporter
    {
        internal static void WriteXmlFile(String[] args)
        {
            // Create the XmlTextWriter.
            XmlTextWriter xmlw = new XmlTextWriter(UiConstants.kgv, null);
            xmlw.Formatting = Formatting.Indented;
            // WriteStartDocument(false) writes the XML declaration with standalone="no";
            // indentation only affects layout.
            xmlw.WriteStartDocument(false);
            xmlw.WriteComment(UiConstants.kgw);
            xmlw.WriteStartElement(UiConstants.kgx);
            xmlw.WriteStartElement(UiConstants.kgy, null);
            xmlw.WriteElementString(UiConstants.kgz, null, UiConstants.kha);
            xmlw.WriteStartElement(UiConstants.khb, null);
            xmlw.WriteElementString(UiConstants.ah2, UiConstants.bh2);
            xmlw.WriteElementString(UiConstants.ch2, UiConstants.dh2);
            xmlw.WriteEndElement();
            xmlw.WriteElementString(UiConstants.eh2, UiConstants.fh2);
            xmlw.WriteEndElement();
            xmlw.Flush();

            // This element opens inside the still-open root, after the first child has closed. Its
            // three attributes must be written before any content, and the two WriteEndElement
            // calls close it and then the root.
            xmlw.WriteStartElement(UiConstants.gh2, null);
            xmlw.WriteAttributeString(UiConstants.hh2, UiConstants.ih2);
            xmlw.WriteAttributeString(UiConstants.jh2, UiConstants.kh2);
            xmlw.WriteAttributeString(UiConstants.lh2, UiConstants.mh2);

            xmlw.WriteEndElement();
            xmlw.WriteEndElement();
            xmlw.Flush();
            xmlw.Close();
            // Waits for a line on standard input after the file has been closed.
            Console.ReadLine();
        }
    }
}
