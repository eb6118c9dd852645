/*
 * Tests three helpers, each on its own: text compressed and then decompressed comes back
 * unchanged, and damaged input is rejected with InvalidDataException. An object serialized to XML
 * and then deserialized comes back with its fields, and truncated XML gives null. A
 * DataGridViewCheckTextColumn cell draws its CheckBoxText next to the box, which is checked by
 * counting dark pixels in the rendered grid.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Elrevio.LorneZa.Controls;
using Elrevio.LorneZa.Helpers.Compression;
using Elrevio.LorneZa.Helpers.Serialization;
using Xunit;

namespace BPMNDesigner.Tests.Helpers
{
    /// <summary>
    /// A plain type with public fields, used as the target of the serialization round trip; the
    /// fields Name and Count appear as child elements of the XML.
    /// </summary>
    public class Sample
    {
        public string Name;
        public int Count;
    }

    public class HelpersTests
    {
        [Fact]
        public void CompressThenDecompressGivesTheTextBack()
        {
            // Carries accented letters, ñ and XML markup, so the round trip has to keep non-ASCII
            // characters and angle brackets exactly as they were.
            string text = "<Filters><Filter Id=\"1\">áéíóú ñ</Filter></Filters>";
            Assert.Equal(text, CompressionHelper.Decompress(CompressionHelper.Compress(text)));
        }

        [Fact]
        public void DecompressRejectsCorruptedData()
        {
            // Compress returns Base64 text, so the output is decoded to raw bytes before it is
            // damaged.
            byte[] bytes = Convert.FromBase64String(CompressionHelper.Compress(new string('x', 500)));
            // Cutting the byte array to half its length drops the end of the compressed payload.
            Array.Resize(ref bytes, bytes.Length / 2);
            Assert.Throws<InvalidDataException>(() => CompressionHelper.Decompress(Convert.ToBase64String(bytes)));
            // BitConverter.GetBytes(-1) gives four 0xFF bytes, which are not a valid compressed
            // stream; Decompress has to reject this case as well.
            Assert.Throws<InvalidDataException>(() => CompressionHelper.Decompress(Convert.ToBase64String(BitConverter.GetBytes(-1))));
        }

        [Fact]
        public void SerializeThenDeserializeGivesTheObjectBack()
        {
            string xml = SerializationHelper.Serialize(new Sample { Name = "Proceso", Count = 3 });
            // Deserialize takes bytes, not a string; here the XML is passed as UTF-16 bytes
            // through Encoding.Unicode.
            Sample back = (Sample)SerializationHelper.Deserialize(Encoding.Unicode.GetBytes(xml), typeof(Sample));
            Assert.Equal("Proceso", back.Name);
            Assert.Equal(3, back.Count);
            // Truncated XML makes Deserialize return null instead of throwing.
            Assert.Null(SerializationHelper.Deserialize(Encoding.Unicode.GetBytes("<Sample><Name>"), typeof(Sample)));
        }

        [Fact]
        public void SerializedStringLoadsAsXml()
        {
            var document = new System.Xml.XmlDocument();
            document.LoadXml(SerializationHelper.Serialize(new Sample { Name = "Proceso", Count = 3 }));
            Assert.Equal("Proceso", document.DocumentElement["Name"].InnerText);
        }

        [Fact]
        public void CheckTextColumnShowsAndTogglesTheCellWithItsText()
        {
            // The grid is placed in a shown form so that it has a size and a handle before it is
            // drawn to a bitmap.
            using (Form form = new Form { Width = 300, Height = 200 })
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
                grid.Columns.Add(new DataGridViewCheckTextColumn { Width = 200 });
                form.Controls.Add(grid);
                // Adds one row whose only cell starts unchecked.
                grid.Rows.Add(false);
                DataGridViewCheckTextCell cell = Assert.IsType<DataGridViewCheckTextCell>(grid.Rows[0].Cells[0]);
                form.Show();
                // Clears the selection so that no highlight colour changes the dark-pixel count
                // between the two measurements.
                grid.ClearSelection();
                int before = DarkPixelsRightOfBox(grid);
                cell.CheckBoxText = "Visible en bandeja";
                cell.Value = true;
                grid.Refresh();
                // More dark pixels to the right of the box means the text is now drawn there; the
                // cell must also keep the Value it was given.
                Assert.True(DarkPixelsRightOfBox(grid) > before);
                Assert.Equal(true, cell.Value);
            }
        }

        /// <summary>
        /// Draws the whole grid to a bitmap and counts the pixels with brightness below 0.4 inside
        /// cell (0,0). It skips the first 30 pixels, where the check box is, and keeps a 2-pixel
        /// margin on the other sides. For a cell 200 wide, that is 168 columns of pixels.
        /// </summary>
        private static int DarkPixelsRightOfBox(DataGridView grid)
        {
            System.Drawing.Rectangle bounds = grid.GetCellDisplayRectangle(0, 0, false);
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                int dark = 0;
                for (int x = bounds.X + 30; x < bounds.Right - 2; x++)
                    for (int y = bounds.Y + 2; y < bounds.Bottom - 2; y++)
                        if (bitmap.GetPixel(x, y).GetBrightness() < 0.4f) dark++;
                return dark;
            }
        }
    }
}
