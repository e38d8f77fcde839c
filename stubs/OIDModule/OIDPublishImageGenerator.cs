//* Stand-in for OIDModule.Generator, the maker's dot-code image generator library, which no
//* package registry serves. It keeps the pages, start positions and areas that ElleZo.PeldetorClass
//* hands it and writes each output page with its areas as outlines and its start position as
//* text. It draws no real dot pattern.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using iTextSharp.text.pdf;

namespace OIDModule.Generator
{
    /// <summary>
    /// Callers compare the cast value with 0, so eBBState_OK stays 0.
    /// </summary>
    public enum OIDBeginBuildState
    {
        eBBState_OK = 0,
        eBBState_ImageFileNotExist,
        eBBState_FailToOpenImageFile,
        eBBState_Unknown
    };

    public class OIDPublishImageGenerator
    {
        #region -----Local variable definition-----

        /// <summary>
        /// One page of the open document: its size in pixels at gDPI, its start position and the
        /// corners of its areas in the same pixels.
        /// </summary>
        private class OIDPage
        {
            public int Width;
            public int Height;
            public int StartX;
            public int StartY;
            public List<Point[]> Areas = new List<Point[]>();
        }

        //* Pages sized by BeginBuildPublishImageByInfo are taken at this resolution
        private const int Info_DPI = 300;

        private List<OIDPage> gPages = new List<OIDPage>();
        private int gDPI = Info_DPI;
        private string gPageImageBase = null;
        #endregion

        public bool Initialize()
        {
            return true;
        }

        public void Uninitialize()
        {
            EndBuildPublishImage();
        }

        /// <summary>
        /// Opens the PDF and writes for each page a blank image of the page's size at nDPI, named
        /// "(PDF less .pdf)_Page(index).png", which the caller opens to size the page.
        /// </summary>
        public OIDBeginBuildState BeginBuildPublishImage(char[] PDFFileName, bool bPageImage, int nDPI)
        {
            string sPDFName = new string(PDFFileName);
            PdfReader reader;

            EndBuildPublishImage();
            if (!File.Exists(sPDFName))
                return OIDBeginBuildState.eBBState_ImageFileNotExist;

            try
            {
                reader = new PdfReader(sPDFName);
            }
            catch
            {
                return OIDBeginBuildState.eBBState_FailToOpenImageFile;
            }

            gDPI = nDPI;
            gPageImageBase = sPDFName.Substring(0, sPDFName.Length - 4);
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                iTextSharp.text.Rectangle pageSize = reader.GetPageSize(i);
                OIDPage page = new OIDPage();
                page.Width = (int)(pageSize.Width * nDPI / 72);
                page.Height = (int)(pageSize.Height * nDPI / 72);
                gPages.Add(page);

                if (bPageImage)
                {
                    using (Bitmap pageImage = new Bitmap(page.Width, page.Height))
                    {
                        pageImage.Save(gPageImageBase + "_Page" + (i - 1).ToString() + ".png", ImageFormat.Png);
                    }
                }
            }
            reader.Close();

            return OIDBeginBuildState.eBBState_OK;
        }

        /// <summary>
        /// Opens a document of one page, dWidth by dHeight millimetres.
        /// </summary>
        public OIDBeginBuildState BeginBuildPublishImageByInfo(double dWidth, double dHeight)
        {
            EndBuildPublishImage();

            gDPI = Info_DPI;
            OIDPage page = new OIDPage();
            page.Width = (int)(dWidth * Info_DPI / 25.4);
            page.Height = (int)(dHeight * Info_DPI / 25.4);
            gPages.Add(page);

            return OIDBeginBuildState.eBBState_OK;
        }

        /// <summary>
        /// Keeps the start position of a page. Returns false once PageIdx is past the last page,
        /// which ends the callers' page loops.
        /// </summary>
        public bool SetStartPosition(int PageIdx, int x, int y)
        {
            if (PageIdx >= gPages.Count)
                return false;

            gPages[PageIdx].StartX = x;
            gPages[PageIdx].StartY = y;
            return true;
        }

        /// <summary>
        /// Keeps an area of a page, given by the first nPoints corners of arrX and arrY.
        /// </summary>
        public void AddObjectInfo(int PageIdx, uint ObjectID, uint[] arrX, uint[] arrY, int nPoints, int nIndex, int nKind)
        {
            Point[] corners = new Point[nPoints];
            for (int i = 0; i < nPoints; i++)
                corners[i] = new Point((int)arrX[i], (int)arrY[i]);

            gPages[PageIdx].Areas.Add(corners);
        }

        /// <summary>
        /// Writes page 0 at FileName and page i at FileName less ".pdf" plus "_i.pdf". A name that
        /// does not end in ".pdf" gets a TIFF image instead.
        /// </summary>
        public void BuildPublishImage(char[] FileName, bool bOption1, bool bOption2, bool bOption3, int nPointDPI, int nPointType, int nKind)
        {
            string sFileName = new string(FileName);

            for (int i = 0; i < gPages.Count; i++)
            {
                OIDPage page = gPages[i];
                string sPageName = (i == 0) ? sFileName : sFileName.Substring(0, sFileName.Length - 4) + "_" + i.ToString() + ".pdf";
                string sLabel = "Start (" + page.StartX + ", " + page.StartY + ") Type " + nPointType + " DPI " + nPointDPI + " Kind " + nKind;

                if (sPageName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    WritePDFPage(sPageName, page, sLabel);
                else
                    WriteImagePage(sPageName, page, sLabel);
            }
        }

        /// <summary>
        /// Removes the page images and forgets the open document.
        /// </summary>
        public void EndBuildPublishImage()
        {
            if (gPageImageBase != null)
            {
                for (int i = 0; i < gPages.Count; i++)
                    File.Delete(gPageImageBase + "_Page" + i.ToString() + ".png");
            }

            gPages.Clear();
            gPageImageBase = null;
        }

        private void WritePDFPage(string sPageName, OIDPage page, string sLabel)
        {
            float fScale = 72f / gDPI;
            float fHeight = page.Height * fScale;
            iTextSharp.text.Document document = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(page.Width * fScale, fHeight));

            using (FileStream stream = new FileStream(sPageName, FileMode.Create))
            {
                PdfWriter writer = PdfWriter.GetInstance(document, stream);
                document.Open();
                PdfContentByte content = writer.DirectContent;

                foreach (Point[] corners in page.Areas)
                {
                    content.MoveTo(corners[0].X * fScale, fHeight - corners[0].Y * fScale);
                    for (int i = 1; i < corners.Length; i++)
                        content.LineTo(corners[i].X * fScale, fHeight - corners[i].Y * fScale);
                    content.ClosePathStroke();
                }

                content.BeginText();
                content.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.WINANSI, BaseFont.NOT_EMBEDDED), 8);
                content.ShowTextAligned(PdfContentByte.ALIGN_LEFT, sLabel, 4, fHeight - 12, 0);
                content.EndText();
                document.Close();
            }
        }

        private void WriteImagePage(string sPageName, OIDPage page, string sLabel)
        {
            using (Bitmap pageImage = new Bitmap(page.Width, page.Height))
            using (Graphics graphics = Graphics.FromImage(pageImage))
            {
                graphics.Clear(Color.White);
                foreach (Point[] corners in page.Areas)
                    graphics.DrawPolygon(Pens.Black, corners);
                graphics.DrawString(sLabel, SystemFonts.DefaultFont, Brushes.Black, 4, 4);
                pageImage.Save(sPageName, ImageFormat.Tiff);
            }
        }
    }
}
