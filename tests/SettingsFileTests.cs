/*
 * Checks SettingsFile, which reads a flat XML settings file into a 72-slot string array and writes
 * such an array back as nested XML together with the dates of two pickers. It also checks
 * KeyCodeMapper, which turns a code string into a number. Each value has a fixed slot index, so
 * the tests pin the index of every element they use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FlashHand.SubmitSoft;
using Xunit;

namespace FlashHand.Tests
{
    public class SettingsFileTests
    {
        private static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "flashhand-" + Guid.NewGuid().ToString("N") + ".xml");
        }

        [Fact]
        public void ReadFieldsPutsEachElementInItsSlot()
        {
            string file = TempFile();
            // The quote in Productname tests the escaping in the query built for slot 4.
            File.WriteAllText(file, "<SYSTEM>\n <Company>Acme</Company>\n <Country>China</Country>\n <Telephone>0571</Telephone>\n"
                + " <Fax></Fax>\n <Productname>Jo\"e</Productname>\n <v_min>MIN</v_min>\n <vmin>PRE</vmin>\n <Samecompany_rep>Rep</Samecompany_rep>\n</SYSTEM>\n");
            string[] fields = new SettingsFile(file).ReadFields();

            Assert.Equal(72, fields.Length);
            Assert.Equal("Acme", fields[21]);
            Assert.Equal("China", fields[29]);
            Assert.Equal("0571", fields[28]);
            Assert.Equal("Rep", fields[64]);
            // An empty element leaves its slot null, not an empty string.
            Assert.Null(fields[30]);
            // Slot 4 joins vmin, then a query for the product's type with the name in double
            // quotes and its inner quote doubled, then v_min.
            Assert.Equal("PRE" + "SELECT types.description FROM types INNER JOIN products ON types.typeno = products.typeno WHERE products.productname = \""
                + "Jo\"\"e" + "\"" + "MIN", fields[4]);
        }

        [Fact]
        public void ReadFieldsOfAMissingFileGivesNothing()
        {
            // A missing file gives only null slots rather than throwing.
            Assert.All(new SettingsFile(TempFile()).ReadFields(), Assert.Null);
        }

        [Fact]
        public void WriteFieldsSavesTheFieldsAndTheDates()
        {
            string[] fields = new string[72];
            fields[0] = "Stock";
            // 3145728 bytes, which is written below as 3072 KB and 3 MB.
            fields[5] = "3145728";
            fields[21] = "Acme";
            fields[62] = "Same company";
            fields[64] = "T-9";
            DateTimePicker start = new DateTimePicker();
            start.Value = new DateTime(2026, 3, 5);
            DateTimePicker end = new DateTimePicker();
            end.Value = new DateTime(2027, 11, 20);
            string file = TempFile();

            Assert.True(new SettingsFile(file).WriteFields(fields, start, end));
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            // Elements are found by path anywhere in the document.
            Func<string, string> text = name => xml.SelectSingleNode("//" + name).InnerText;
            Assert.Equal("Stock", text("product/ProductName"));
            Assert.Equal("Acme", text("Business/Companyname"));
            // Month and day are written without leading zeros.
            Assert.Equal("3", text("startdate_month"));
            Assert.Equal("5", text("startdate_day"));
            Assert.Equal("2026", text("startdate_year"));
            Assert.Equal("20", text("enddate_day"));
            Assert.Equal("2027", text("enddate_year"));
            Assert.Equal("3072", text("fsizekb"));
            Assert.Equal("3", text("fsizemb"));
            Assert.Equal("T-9", text("taxandno/taxno"));

            // The tax element is written only while slot 62 is "Same company"; with any other
            // value the whole taxandno element is left out.
            fields[62] = "Other";
            Assert.True(new SettingsFile(file).WriteFields(fields, start, end));
            xml.Load(file);
            Assert.Null(xml.SelectSingleNode("//taxandno"));

            // a size that is no number leaves the file as it was
            string saved = File.ReadAllText(file);
            fields[5] = "big";
            Assert.False(new SettingsFile(file).WriteFields(fields, start, end));
            Assert.Equal(saved, File.ReadAllText(file));
        }

        [Fact]
        public void MapToCodeMapsFormCodes()
        {
            KeyCodeMapper mapper = new KeyCodeMapper();
            // Codes may contain letters, and an unknown code maps to 0.
            Assert.Equal(10, mapper.MapToCode("18a"));
            Assert.Equal(51, mapper.MapToCode("80"));
            Assert.Equal(0, mapper.MapToCode("99"));
        }
    }
}
