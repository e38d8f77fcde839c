/*
 * Tests the key check and the two code generators of PeldetorClass with a refused key, plus the
 * PDF page count. Each test gets its own temporary directory and a small generated PDF. The
 * refusal tests also assert that the directory holds only the PDF afterwards, which shows a
 * refused call leaves no page images or output files behind.
 */
using System;
using System.IO;
using ElleZo;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace TelraNo.Tests
{
    /// <summary>
    /// The key below has the configure file's fields but a check string that is not the key's,
    /// so every call stops at the key check.
    /// </summary>
    public class PeldetorClassTests : IDisposable
    {
        private const string WrongKey = "S1,O001,B0001,P001_120,E0000/00/00;WRONG";
        private const string Refusal = "1Key is not correct, it should be modified !";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own randomly named
        /// directory, which Dispose deletes recursively.
        /// </summary>
        private readonly string gDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly PeldetorClass TMC = new PeldetorClass();

        public PeldetorClassTests()
        {
            Directory.CreateDirectory(gDirectory);
        }

        public void Dispose()
        {
            Directory.Delete(gDirectory, true);
        }

        /// <summary>
        /// Writes an A6 PDF with one line of text on each of nPages pages, always as book.pdf in
        /// this test's directory.
        /// </summary>
        private string MakePDF(int nPages)
        {
            string sPDFName = Path.Combine(gDirectory, "book.pdf");
            Document document = new Document(PageSize.A6);
            using (FileStream stream = new FileStream(sPDFName, FileMode.Create))
            {
                PdfWriter.GetInstance(document, stream);
                document.Open();
                for (int i = 0; i < nPages; i++)
                {
                    document.NewPage();
                    document.Add(new Paragraph("Page " + (i + 1)));
                }
                document.Close();
            }
            return sPDFName;
        }

        [Fact]
        public void KeyWithWrongCheckStringIsRefused()
        {
            Assert.Equal(Refusal, TMC.PeldetorKeyCheck_OID4(WrongKey));
        }

        [Fact]
        public void GenerateCodeStopsAtTheKeyCheck()
        {
            string sPDFName = MakePDF(2);

            string strCRt = TMC.GeneratePeldetorCode_OID4(WrongKey, sPDFName, 1,
                new int[] { 1, 1, 1, 1 }, new bool[] { true, true, true, true }, new int[] { 1, 1, 1, 1 });

            Assert.Equal(Refusal, strCRt);
            // Only the PDF remains, so the refused call created no files.
            Assert.Equal(new[] { sPDFName }, Directory.GetFileSystemEntries(gDirectory));
        }

        [Fact]
        public void GeneratePartialCodeStopsAtTheKeyCheck()
        {
            string sPDFName = MakePDF(2);
            // 256 rows of 10 zero values each, and the same jagged array is passed for all four
            // area arguments.
            uint[][] area = new uint[256][];
            for (int i = 0; i < 256; i++)
                area[i] = new uint[10];

            string strCRt = TMC.GeneratePeldetorCodeByArea_OID4(WrongKey, sPDFName, 1,
                new int[] { 1, 1, 1, 1 }, new int[] { 1, 1, 1, 1 }, true, true, true, true, area, area, area, area);

            Assert.Equal(Refusal, strCRt);
            Assert.Equal(new[] { sPDFName }, Directory.GetFileSystemEntries(gDirectory));
        }

        [Fact]
        public void PageNumberIsThePDFsPageCount()
        {
            // The PDF is written with two pages, so 2 is expected, and no key is involved.
            Assert.Equal(2, TMC.GetPDFPageNumber(MakePDF(2)));
        }
    }
}
