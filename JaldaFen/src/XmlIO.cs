/*
 * Builds an OBMENO_xml from a point file in one forward pass of an XmlReader. A table start reads
 * ahead to its first record, whose first attribute names a new LocPoints. Later records with
 * attributes add a LocEntry to the current LocPoints, and value elements fill either an entry's
 * named attribute or the LocPoints unit value. Which of the two depends on a depth counter: table
 * resets it, record and value starts raise it, and every other node lowers it.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;

namespace JaldaFen
{
    public static class XmlIo
    {
        public static OBMENO_xml ReadPoints(String path)
        {
            OBMENO_xml ret_obmeno_xml = new OBMENO_xml();
            LocPoints lps = null;
            LocEntry le = null;
            Int32 iIndentLevel = 0;
            // Set to true to trace each element in message boxes while reading.
            Boolean lcBoolLog = false; //Protokollierung

            using (XmlReader reader = XmlReader.Create(path))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {

                        switch (reader.Name)
                        {
                            case "table":

                                iIndentLevel = 0;

                                if (lcBoolLog)
                                    MessageBox.Show("Start <table> element.");

                                // Reads past the table tag and any whitespace. The record reached
                                // here is taken as the table's id; the loop's next Read moves past
                                // it, so the record case never handles it and its depth is not
                                // counted.
                                reader.Read();
                                while (reader.NodeType == XmlNodeType.Whitespace) reader.Read();

                                if (reader.Name == "record")
                                {
                                    if (reader.HasAttributes)
                                    {
                                        if (lcBoolLog)
                                            MessageBox.Show("iid: " + reader.GetAttribute(0));

                                        // Attributes are taken by position: the first must hold
                                        // the id, and for value elements the name comes first and
                                        // the value second.
                                        lps = new LocPoints(reader.GetAttribute(0));
                                        ret_obmeno_xml.table.Add(lps);
                                    }

                                    if (reader.HasValue)
                                    {
                                        if (lcBoolLog)
                                            MessageBox.Show("itype: " + reader.GetType());
                                    }
                                }
                                break;

                            case "record":

                                if (lcBoolLog)
                                    MessageBox.Show("Start <record> element.");

                                iIndentLevel++;

                                if (reader.HasAttributes)
                                {
                                    if (lcBoolLog)
                                        MessageBox.Show("id: " + reader.GetAttribute(0));

                                    // Without a preceding table, the first record creates a
                                    // LocPoints with no id, so records still have a list to join.
                                    if (lps == null) //für obmeno_pt
                                    {
                                        lps = new LocPoints();
                                        ret_obmeno_xml.table.Add(lps);
                                    }

                                    le = new LocEntry(reader.GetAttribute(0));
                                    lps.Points.Add(le);
                                }

                                if (reader.HasValue)
                                {
                                    if (lcBoolLog)
                                        MessageBox.Show("type: " + reader.GetType());
                                }

                                break;

                            case "value":

                                iIndentLevel++;

                                if (lcBoolLog)
                                {
                                    MessageBox.Show("Start <value> StartElement. indentLevel:" + iIndentLevel.ToString());
                                    MessageBox.Show("name: " + reader.GetAttribute(0) + "\nvalue: " + reader.GetAttribute(1));
                                }

                                // Depth 2 means a record start followed by a value start: table
                                // resets the counter to 0, a later record makes it 1 and its value
                                // 2. A value in the first record only reaches 1 and becomes the
                                // unit value. An empty element such as <value/> yields no end
                                // node, so it does not lower the counter.
                                if (iIndentLevel == 2)
                                {
                                    // Looks the current entry up again by its id; with duplicate
                                    // ids the first entry is returned.
                                    le = lps.Points.Find(o => o.id == le.id);

                                    ValStruct v = Array.Find(le.PointAttrs, o => o.Name == reader.GetAttribute(0));

                                    v.Value = reader.GetAttribute(1);
                                }
                                else
                                {
                                    lps.Unitvalue.Name = reader.GetAttribute(0);
                                    lps.Unitvalue.Value = reader.GetAttribute(1);
                                }
                                break;

                            case "carlson_xml":

                                if (lcBoolLog)
                                {
                                    MessageBox.Show("Start <carlson_xml> StartElement.");
                                    MessageBox.Show("version: " + reader.GetAttribute(0));
                                }

                                break;

                            default:

                                if (lcBoolLog)
                                {
                                    MessageBox.Show("Start " + reader.Name + " element.");
                                }

                                break;
                        }

                    }
                    else
                    {
                        // IsStartElement moves over whitespace and comments, so this branch sees
                        // end tags and text content, and each of them lowers the depth.
                        iIndentLevel--;

                        if (lcBoolLog)
                        {
                            MessageBox.Show("Start " + reader.Name + " element; Type: " + reader.NodeType);
                        }
                    }
                }
            }
            return ret_obmeno_xml;
        }
    }

    public enum vendor
    {
        carlson,
        xyz,
        none
    }

}
