/*
 * Validates a license key, then drives an OIDPublishImageGenerator to produce position-coded
 * publish images for every page of a PDF or for one area of a given size. It then moves the
 * produced files into per-kind subfolders under names built from the key fields and page IDs.
 * Every Generate method starts with PeldetorKeyCheck_OID4, which parses the key into instance
 * fields (SID, OID, BID, page ID range) that the range tests, the start-position formula and the
 * renames read later. Generation runs one or two passes on the shared generator: a Begin call, a
 * loop that computes a start position per page and records temporary output names in the gTPDF*
 * arrays, the BuildPublishImage calls, then an End call. The Rename methods run last and move the
 * files found at those recorded names, using tag fields set earlier in the same call. Key checks
 * and Generate methods return strings whose first character is "1" for failure and "0" for
 * success.
 */
using System;
using System.IO;
using OIDModule.Generator;

namespace ElleZo
{
    /// <summary>
    /// Everything a call needs between its steps lives in instance fields: the key fields from the
    /// last key check, the point-type and DPI tags, and the per-page temporary names. A Generate
    /// call therefore depends on the key check it makes first, and its rename depends on the names
    /// its own loops stored. Calls on one instance write the same fields and drive the same
    /// generator, so they must not overlap.
    /// </summary>
    public class PeldetorClass
    {
        #region -----Local variable definition-----

        /// <summary>
        /// Starts false. Each key check sets it false on entry and true only after every field that
        /// check parses has been stored, so a failed check leaves it false. The type-99 path of
        /// PeldetorKeyCheck_OID4 returns "0" without setting it true.
        /// </summary>
        private bool gbKeyValidate = false;
        /// <summary>
        /// Holds the whole first comma field of a key accepted by either PeldetorKeyCheck overload,
        /// with no trimming. The non-OID4 rename methods paste it verbatim into every output name;
        /// the OID4 checks do not assign it.
        /// </summary>
        private string gsSize;
        /// <summary>
        /// BID as text. It is the two characters after the field's leading character in
        /// PeldetorKeyCheck, and four characters in the OID4 checks. The OID4 renames copy it
        /// unchanged, so a key BID written "0005" appears as "B0005" in names.
        /// </summary>
        private string gsBID;
        /// <summary>
        /// Lowest page ID the key allows, taken from positions 1–3 of the page-range field. The
        /// Generate methods parse it on every call to range-check StartPageID.
        /// </summary>
        private string gsPID1;
        /// <summary>
        /// Highest allowed page ID, taken from positions 5–7 of the same field. Besides bounding
        /// StartPageID, it caps the last page coded: a 10-page PDF started at ID 250 needs IDs up
        /// to 259, which fails against "255".
        /// </summary>
        private string gsPID2;
        private string gsExpiration;
        /// <summary>
        /// Temporary background-with-vector output name per page index. The generator loops write
        /// it and the rename methods read it back, moving the file found at each name. With 256
        /// slots, a loop reaching page index 256 throws IndexOutOfRangeException.
        /// </summary>
        private string[] gTPDFName = new string[256];
        /// <summary>
        /// Vector-only output name per page index. The area method stores the same fixed
        /// "BA_VI_.pdf" path in every slot it reaches, and its rename reads only slot 0.
        /// </summary>
        private string[] gTPDFVIName = new string[256];
        /// <summary>
        /// Background-without-vector output name per page index. Only the second generator pass of
        /// the methods that build that kind fills it.
        /// </summary>
        private string[] gTPDFWOVIName = new string[256];
        /// <summary>
        /// Background-image output name per page index. The area method stores its ".tif" path
        /// here; the PDF-based methods store a "_BGI_" PDF name.
        /// </summary>
        private string[] gTPDFBGIName = new string[256]; //* Background Image
        /// <summary>
        /// Single point-type tag ("2", "3" or "4") that the non-OID4 renames paste into names.
        /// Methods set it only after their generator loop, so it changes only when a pass actually
        /// ran.
        /// </summary>
        private string gPointType = "";
        /// <summary>
        /// Four point-type tags, one per output kind: slot 0 background with vector, 1 vector only,
        /// 2 background without vector, 3 image. Each OID4 rename reads the slot for the kind it
        /// moves. PointType 0, 1 and 2 map to "2", "3" and "4"; any other value leaves the slot
        /// unchanged, initially null.
        /// </summary>
        private string[] gsPointType = new string[4];
        /// <summary>
        /// DPI tags in the same four slots. PointDPI 0 gives "D600" and 1 gives "D1200"; any other
        /// value leaves the slot as it was.
        /// </summary>
        private string[] gsPointDPI = new string[4];
        /// <summary>
        /// SID text exactly as cut from an OID4 key (one character). It is forwarded unchanged into
        /// the OID4 rename names.
        /// </summary>
        private string gsSID;
        /// <summary>
        /// OID text exactly as cut from an OID4 key (three characters). It reaches names unchanged,
        /// so leading zeros such as "018" are kept.
        /// </summary>
        private string gsOID;
        /// <summary>
        /// Selects the coordinate layout. SID 0, 1 and 2 share one layout, 3 uses another, and any
        /// other value leaves both area offsets at zero. It is parsed from one character, so it is
        /// 0–9; gSID % 2 and gSID / 2 give its X and Y parts.
        /// </summary>
        private int gSID;
        /// <summary>
        /// Split into X = gOID % 16 and Y = gOID / 16 for the start position. It is parsed from
        /// three characters, so it is 0–999.
        /// </summary>
        private int gOID;
        /// <summary>
        /// Split by 32 for SID 0–2 (X = BID % 32, Y = BID / 32) or by 4 for SID 3. This gives the
        /// cell that holds all page blocks of this BID.
        /// </summary>
        private int gBID;
        /// <summary>
        /// Integer copies of the page-range bounds, set only by the OID4 checks. The range tests in
        /// this class parse gsPID1 and gsPID2 again rather than reading these.
        /// </summary>
        private int gPID1;
        private int gPID2;
        /// <summary>
        /// Key checks set it to BID × 256, so BID 5 gives 1280. Every Generate method overwrites it
        /// with StartPageID before it seeds gCurrentPageID.
        /// </summary>
        private int gTotalPageID;
        /// <summary>
        /// Page ID coded on the current loop iteration. It starts at StartPageID and grows by one
        /// per page; its remainder and quotient by 16 choose the block inside the BID cell.
        /// </summary>
        private int gCurrentPageID;
        /// <summary>
        /// Page count of the input PDF from GetPDFPageNumber. The per-page rename loops run i from
        /// 0 to gPageNum − 1, so it decides how many stored names get moved. The area method does
        /// not set it.
        /// </summary>
        private int gPageNum;
        /// <summary>
        /// Reset to 0 before a pass and incremented once after each completed pass.
        /// </summary>
        private int gCurPageIndex;
        /// <summary>
        /// Render DPI handed to BeginBuildPublishImage, and also the divisor that converts
        /// page-image pixels to millimetres. For example, 2480 px × 25.4 / 300 ≈ 209.97, which
        /// truncates to 209.
        /// </summary>
        private int Default_DPI = 300;
        /// <summary>
        /// One generator serves all methods. A pass is BeginBuildPublishImage (or its ByInfo form),
        /// a SetStartPosition loop with AddObjectInfo per page, a BuildPublishImage call per
        /// requested output, then EndBuildPublishImage. Every block that runs a loop ends with that
        /// End call, including the size-limit error returns inside it.
        /// </summary>
        private OIDModule.Generator.OIDPublishImageGenerator oidPIGenerator = new OIDPublishImageGenerator();
        #endregion

        #region -----Local method definition-----
        /// <summary>
        /// Reports the flag from the most recent key check without recomputing anything.
        /// </summary>
        private bool IsKeyValidate()
        {
            return gbKeyValidate;
        }

        /// <summary>
        /// Returns true while today's local date is on or before the date in dstr, and false once
        /// it has passed; the stored day itself still counts as valid. dstr is one leading
        /// character followed by year/month/day separated by '/'. A missing part throws
        /// IndexOutOfRangeException and a non-number throws FormatException.
        /// </summary>
        private bool CheckExpirationValidate(string dstr)
        {
            string[] splitDate;
            int iYear;
            int iMonth;
            int iDay;
            // Today carries no time part, so the comparison is by calendar day only.
            System.DateTime today = System.DateTime.Today;
            int TodayYear = today.Year;
            int TodayMonth = today.Month;
            int TodayDay = today.Day;

            // Drops only the first character. int.Parse accepts leading zeros, so "05" and "5"
            // compare the same.
            splitDate = dstr.Substring(1, dstr.Length - 1).Split('/');
            iYear = int.Parse(splitDate[0]);
            iMonth = int.Parse(splitDate[1]);
            iDay = int.Parse(splitDate[2]);

            // Compares year, then month, then day, moving to the next part only on a tie. It
            // returns false only when today is strictly later.
            if (TodayYear > iYear)
                return false;
            else if (TodayYear == iYear)
            {
                if (TodayMonth > iMonth)
                    return false;
                else if (TodayMonth == iMonth)
                {
                    if (TodayDay > iDay)
                        return false;
                    else
                        return true;
                }
                else
                    return true;
            }
            else
                return true;
        }

        /// <summary>
        /// Shows a modal message box naming the state for three failure states and stays silent for
        /// all others, including success. It does not change control flow: callers still test the
        /// state themselves before running a pass.
        /// </summary>
        private void CheckOidBuildState(OIDModule.Generator.OIDBeginBuildState eBeginBuildState)
        {
            switch (eBeginBuildState)
            {
                case OIDModule.Generator.OIDBeginBuildState.eBBState_ImageFileNotExist:
                    // MessageBox.Show blocks the calling thread until the user closes the box, so
                    // a failing Begin pauses generation here.
                    System.Windows.Forms.MessageBox.Show("eBBState_ImageFileNotExist");
                    break;

                case OIDModule.Generator.OIDBeginBuildState.eBBState_FailToOpenImageFile:
                    System.Windows.Forms.MessageBox.Show("eBBState_FailToOpenImageFile");
                    break;

                case OIDModule.Generator.OIDBeginBuildState.eBBState_Unknown:
                    System.Windows.Forms.MessageBox.Show("eBBState_Unknown");
                    break;

                default:
                    break;
            }

        }

        #region -----MDKeyCheck -----         
        /// <summary>
        /// Derives a check string from the key text, producing one output character per input
        /// character, each from 0–9 or A–Z. The key checks accept a key only when this result
        /// equals the part after its ';'. Each character's value depends on the previous result
        /// through j1 and, from the third character on, on a character mirrored from the end.
        /// </summary>
        public string DecodeLicense_PeldetorKey(string KeyStr)
        {
            // charArray is replaced by ToCharArray below. charNum keeps its 80 slots, so a key
            // text longer than 80 characters throws IndexOutOfRangeException.
            char[] charArray = new char[80];
            char[] charNum = new char[80];

            string KeyNum1 = "";

            // j1 starts at 1 and is the only value carried from one character to the next; c, k
            // and num are recomputed per character.
            long i, j = 0, c, k, num, j1 = 1;

            charArray = KeyStr.ToCharArray();
            j = KeyStr.Length;

            for (i = 0; i < j; i++)
            {
                // Convert.ToByte on a char throws OverflowException for code points above 255, so
                // the key text must stay within that range.
                c = Convert.ToByte(charArray[i]);
                // For i ≥ 2 the partner index is j + 1 − i. It runs from the last character (i = 2
                // gives j − 1) down to index 2 (i = j − 1), so reads stay inside the string; the
                // first two characters use k = 0.
                if (i > 1)
                {
                    k = Convert.ToByte(charArray[j + 1 - i]);
                }
                else
                {
                    k = 0;
                }

                // Worked example for the key "A": j = 1, i = 0, c = 65, k = 0 and j1 = 1 give (130
                // + 2 + 0) × (0 + 1) + 0 − 12 = 120. Then 120 % 36 = 12.
                num = ((c * 2) + (j1 * 2) + k) * (i + j1) + (j1 * i) - 12;
                num = num % 36;

                // Values 0–9 become '0'–'9' by adding 0x30. Values 10–35 become 'A'–'Z', since 10
                // + 0x37 = 0x41 'A' and 35 + 0x37 = 0x5A 'Z'; the 12 from "A" therefore gives 'C'.
                if (num >= 0 && num <= 9)
                {
                    charNum[i] = Convert.ToChar(num + 0x30);
                }
                else
                {
                    charNum[i] = Convert.ToChar(num + 0x37);
                }

                // j1 = num² × i is 0 after the first character (i = 0), so the second character's
                // terms drop j1 entirely. For "AB" both characters reduce to 120 % 36 = 12, giving
                // "CC". Later j1 can reach 35² × i, which is held in a long.
                j1 = num * num * i;
                // Appends one character per input character, so the result has the same length as
                // the key text.
                KeyNum1 = KeyNum1 + charNum[i].ToString();
            }

            return (KeyNum1);
        }
        #endregion

      
        #region GenerateAreaCode function

        /// <summary>
        /// Generates codes for a drawn area of dWidth × dHeight rather than for PDF pages. It
        /// checks the key, maps the four point-type and DPI slots, and begins a build sized from
        /// the dimensions. It then adds one full-area rectangle per accepted start position, builds
        /// the vector PDF and/or TIFF under sPath, and renames them into "BA" subfolders. The
        /// dimensions are divided by 10 both for the build and for the W/H parts of the names.
        /// </summary>
        public string GeneratePeldetorBigAreaCode_OID4(string KeyStr, string sPath,int StartPageID, int[] PointType, bool[] bPublishImageType, int[] PointDPI, double dWidth, double dHeight)
        {
            string sError = "";
            int xx = 0;
            int yy = 0;
            int PageIdx = 0;
            string sTempFileName_BG;
            string sTempFileName_VI;
            string sTempFileName_WOVI;
            string sTempFileName_Img;
            OIDModule.Generator.OIDBeginBuildState eBeginBuildState;

            // The key check comes first because it fills gsPID1/gsPID2, gSID, gOID and gBID, which
            // the range test and the start-position formula read.
            sError = PeldetorKeyCheck_OID4(KeyStr);
            // A leading "1" marks failure, and the check's message is passed back unchanged.
            if (sError.Substring(0, 1) == "1")
                return sError;

            // Inclusive range: with bounds "001"–"255", StartPageID 0 and 256 are rejected while 1
            // and 255 are accepted. int.Parse throws if no OID4 check has stored the bounds.
            if ((StartPageID < int.Parse(gsPID1)) || (StartPageID > int.Parse(gsPID2)))
                return ("1Start page ID must be located between " + gsPID1 + " ~ " + gsPID2);

            // bPublishImageType needs at least four entries. In this method only indexes 1 (vector
            // PDF) and 3 (TIFF) decide what is built and renamed.
            bool bGenerateBGWithVImage = bPublishImageType[0];
            bool bGenerateVImage = bPublishImageType[1];
            bool bGenerateBGWithoutVImage = bPublishImageType[2];
            bool bGenerateImage = bPublishImageType[3];
            // The first page ID coded; it seeds gCurrentPageID below.
            gTotalPageID = StartPageID;

            //* Step 04: Generate code
            int iTMLogicalIndex;

            // PointType and PointDPI need at least four entries. Slot i of each fills the matching
            // gsPointType/gsPointDPI slot that the rename later pastes into names.
            for (iTMLogicalIndex = 0; iTMLogicalIndex < 4; iTMLogicalIndex++)
            {
                switch (PointType[iTMLogicalIndex])
                {
                    case 0:
                        gsPointType[iTMLogicalIndex] = "2";
                        break;
                    case 1:
                        gsPointType[iTMLogicalIndex] = "3";
                        break;
                    case 2:
                        gsPointType[iTMLogicalIndex] = "4";
                        break;
                    default:
                        break;
                }
                switch (PointDPI[iTMLogicalIndex])
                {
                    case 0:
                        gsPointDPI[iTMLogicalIndex] = "D600";
                        break;
                    case 1:
                        gsPointDPI[iTMLogicalIndex] = "D1200";
                        break;

                    default:
                        break;
                }
            }


            // Coding starts at StartPageID for page index 0.
            gCurrentPageID = gTotalPageID;
            gCurPageIndex = 0;

            // Fixed names under the sPath directory, so every run writes the same temporary files.
            // With sPath "C:\out" the vector PDF is "C:\out\BA_VI_.pdf" and the image is
            // "C:\out\BA_Im_.tif".
            sTempFileName_BG = sPath + "\\" + "BA_" + ".pdf";
            sTempFileName_VI = sPath + "\\" + "BA_" + "VI_" + ".pdf";
            sTempFileName_WOVI = sPath + "\\" + "BA_" + "WOVI_" + ".pdf";
            sTempFileName_Img = sPath + "\\" + "BA_" + "Im_" + ".tif";

            // The initial OK value is replaced by the Begin result that follows. dWidth 2100 and
            // dHeight 2970 are passed to it as 210 and 297.
            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            //* Area size given in millimetres * 10
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImageByInfo(dWidth / 10, dHeight / 10);
            // Only reports the state; the test that follows decides whether the pass runs.
            CheckOidBuildState(eBeginBuildState);

            // The pass runs only when the state equals the enum's zero value and the vector PDF or
            // TIFF was requested. Otherwise nothing is built, but the rename afterwards still
            // runs.
            if ((eBeginBuildState == 0) && (bGenerateVImage | bGenerateImage))
            {
                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                // Y takes SID's second bit: SIDs 2 and 3 give 1, while SIDs 0 and 1 give 0.
                int PlanePixel_Y = gSID / 2;
                // The OID's remainder by 16 goes to X and its quotient to Y, so OID 18 gives X 2
                // and Y 1.
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                // Block position from the page ID, 16 pages per row: page 20 gives X 4 and Y 1.
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                // SID 0–2 place BID in a 32-wide grid of 8192-unit cells (<< 13) holding 512-unit
                // blocks (<< 9). SID 3 uses a 4-wide grid of 65536-unit cells (<< 16) holding
                // 4096-unit blocks (<< 12). In both layouts 16 blocks exactly span one cell, so
                // page IDs 0–255 stay inside their BID cell.
                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                // Worked example, SID 1, OID 18, BID 5, page 20: xx = (1 << 22) + (2 << 18) + (5
                // << 13) + (4 << 9) = 4194304 + 524288 + 40960 + 2048 = 4761600. Likewise yy = 0 +
                // (1 << 18) + 0 + (1 << 9) = 262656. Cell plus block stays below 1 << 18 (at most
                // 253952 + 7680 for SID 0–2, 196608 + 61440 for SID 3), so it never carries into
                // the OID term.
                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                // Loops while the generator accepts a start position for page index PageIdx. The
                // number of pages coded is decided by SetStartPosition returning false, not by a
                // count in this method.
                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    //*Step 05: Get area width and height
                    uint TotalWidth = (uint)(dWidth * 75 / 25.4);
                    // Both sides convert at 75 per 25.4 and truncate: dWidth 2100 gives 157500 /
                    // 25.4 ≈ 6200.79, so TotalWidth is 6200.
                    uint TotalHeight = (uint)(dHeight * 75 / 25.4);

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // The raw dimensions are compared with 780 for SID 0–2 or 6242 for SID
                            // 3. On failure, EndBuildPublishImage closes the begun build before
                            // the error string returns.
                            if ((dWidth > 780) || (dHeight > 780))
                            {
                                oidPIGenerator.EndBuildPublishImage();
                                return "1PDF page size's width or height > 780mm !";
                            }
                            break;

                        case 3:
                            if ((dWidth > 6242) || (dHeight > 6242))
                            {
                                oidPIGenerator.EndBuildPublishImage();
                                return "1PDF page size's width or height > 6242mm !";
                            }
                            break;
                    }

                    // Five-point closed outline whose last point repeats the origin. The literal
                    // numbers in slots 1–3 are all overwritten next, so only the zeros survive.
                    uint[] arrPhyX = new uint[5] { 0, 4978, 4978, 0, 0 };
                    uint[] arrPhyY = new uint[5] { 0, 0, 6749, 6749, 0 };

                    // The resulting rectangle runs (0,0), (W,0), (W,H), (0,H) and back to (0,0),
                    // with W and H from the conversion above.
                    arrPhyX[1] = TotalWidth;
                    arrPhyX[2] = TotalWidth;
                    arrPhyY[2] = TotalHeight;
                    arrPhyY[3] = TotalHeight;

                    // Adds one full-area object per page with point count 4. The last two
                    // arguments are 0 and 1, the same values the by-area methods pass for their
                    // first area.
                    oidPIGenerator.AddObjectInfo(PageIdx, 0xFFFFFFFF, arrPhyX, arrPhyY, 4, 0, 1);

                    // Every slot receives the same fixed names, since there is one output file per
                    // kind.
                    gTPDFName[PageIdx] = sTempFileName_BG;
                    gTPDFVIName[PageIdx] = sTempFileName_VI;
                    gTPDFBGIName[PageIdx] = sTempFileName_Img;


                    // Both counters advance together, so page index n is coded with page ID
                    // StartPageID + n.
                    PageIdx++;
                    gCurrentPageID++;


                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    // Between iterations only the block parts change, because SID, OID and BID are
                    // fixed. Under SID 0–2, page 20 → 21 moves X from 4 to 5, adding 512 to xx;
                    // page 15 → 16 wraps X to 0 and adds 512 to yy.
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    // Same formula as before the loop, now for the next page ID; the loop head
                    // hands it to SetStartPosition.
                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // The vector PDF uses slot 1's DPI and point type, with a final argument of 1; the
                // TIFF uses slot 3 with 0.
                if (bGenerateVImage)
                {
                    oidPIGenerator.BuildPublishImage(sTempFileName_VI.ToCharArray(), false, true, true, PointDPI[1], PointType[1], 1);
                }
                if (bGenerateImage)
                {
                    // Slot 0 is set again because the rename reads the image name only from slot
                    // 0.
                    gTPDFBGIName[0] = sTempFileName_Img;
                    oidPIGenerator.BuildPublishImage(sTempFileName_Img.ToCharArray(), false, true, true, PointDPI[3], PointType[3], 0);
                }

                gCurPageIndex++;
                // End comes after every BuildPublishImage of this pass so the builds see all pages
                // added in the loop.
                oidPIGenerator.EndBuildPublishImage();
            }

            // The rename receives w and h divided by 10, matching the Begin sizes, so dWidth 2100
            // appears as "W210". The helper returns "", so the success text is unchanged.
            string renameResult = RenameBigAreaPeldetorPDF_OID4(StartPageID, gsSID, gsOID, gsBID, bGenerateVImage, bGenerateImage, dWidth / 10, dHeight / 10);

            // The leading "0" tells the caller the run succeeded; the rest is display text.
            sError = "0" + "Generate code completely" + renameResult;
            return sError;
        }

        /// <summary>
        /// Codes each PDF page with a single point type in two passes over the same PDF. Pass one
        /// builds background-with-vector and/or vector-only PDFs; pass two builds
        /// background-without-vector. The five-argument RenamePeldetorPDF then moves the files,
        /// tagging names with gPointType, gsSize and a BID taken from characters 4–5 of the raw
        /// key.
        /// </summary>
        public string GeneratePeldetorCode(string KeyStr, string PDFFileName, int StartPageID, int PointType, bool bGenerateBGWithVImage, bool bGenerateVImage, bool bGenerateBGWithoutVImage)
        {
            string sError = "";
            int xx = 0;
            int yy = 0;
            int PageIdx = 0;
            int iPointDPI = 0;
            string sTempFileName_BG;
            string sTempFileName_VI;
            string sTempFileName_WOVI;
            OIDModule.Generator.OIDBeginBuildState eBeginBuildState;

            // Fills gsPID1/gsPID2 and the SID, OID and BID fields that the range test and
            // start-position math below depend on.
            sError = PeldetorKeyCheck_OID4(KeyStr);
            if (sError.Substring(0, 1) == "1")
                return sError;

            // Only the empty string is rejected at this point.
            if (PDFFileName == "")
                return "1Please select PDF file first !";

            if ((StartPageID < int.Parse(gsPID1)) || (StartPageID > int.Parse(gsPID2)))
                return ("1Start page ID must be located between " + gsPID1 + " ~ " + gsPID2);

            //* Step 02: Get PDF page number
            gPageNum = GetPDFPageNumber(PDFFileName);
            // The last page needs ID StartPageID + pages − 1. A 12-page PDF started at 245 needs
            // 256, so it fails against an upper bound of "255".
            if ((gPageNum + StartPageID - 1) > int.Parse(gsPID2))
                return "1Not enough code page for this PDF to generate !";

            // The first page ID coded; later passes reset to the same value.
            gTotalPageID = StartPageID;

            gCurrentPageID = gTotalPageID;
            gCurPageIndex = 0;

            sTempFileName_BG = PDFFileName;
            // Strips the last four characters, which must be the extension. "C:\doc\book.pdf"
            // becomes "C:\doc\book_.pdf", and likewise "book_VI_.pdf" and "book_WOVI_.pdf" next.
            sTempFileName_BG = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_.pdf";

            sTempFileName_VI = PDFFileName;
            sTempFileName_VI = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_VI_.pdf";

            sTempFileName_WOVI = PDFFileName;
            sTempFileName_WOVI = sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_WOVI_.pdf";
             
            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            // Opens the source PDF with true and the 300 DPI setting; the state it returns alone
            // decides whether pass one can run.
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);

            // Pass one runs only if Begin returned the zero state and at least one of its two
            // outputs is requested.
            if ((eBeginBuildState == 0) && (bGenerateBGWithVImage | bGenerateVImage))
            {
                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                // Same SID, OID and page split as the area method, since one formula serves every
                // pass in this class.
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                // Example for SID 0, OID 0, BID 33: cell X = 33 % 32 = 1 and Y = 33 / 32 = 1, each
                // shifted to 8192. Page 1 adds block X 1 << 9 = 512.
                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                // Completing that example, xx = 8192 + 512 = 8704 and yy = 8192, since plane and
                // OID terms are zero.
                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                // Each iteration opens "<PDF path without extension>_Page<index>.png", for example
                // "C:\doc\book_Page2.png" for index 2. These images must exist once the loop runs,
                // or Image.FromFile throws.
                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    //*Step 05: Get Specified File's width and height
                    System.Drawing.Image tempImage = System.Drawing.Image.FromFile(PDFFileName.Substring(0, PDFFileName.Length - 4) + "_Page" + PageIdx.ToString() + ".png");

                    //*Step 06: Add Physical information
                    uint TotalWidth = (uint)tempImage.Width + 72;
                    // Both sides get 72 added, so a 2480 × 3508 page image gives an outline of
                    // 2552 × 3580.
                    uint TotalHeight = (uint)tempImage.Height + 72;
                    // Dispose releases the PNG file handle before the next page opens its own
                    // image.
                    tempImage.Dispose();

                    uint[] arrPhyX = new uint[5] { 0, 4978, 4978, 0, 0 };
                    uint[] arrPhyY = new uint[5] { 0, 0, 6749, 6749, 0 };

                    arrPhyX[1] = TotalWidth;
                    arrPhyX[2] = TotalWidth;
                    arrPhyY[2] = TotalHeight;
                    arrPhyY[3] = TotalHeight;

                    // One full-page object per page with point count 4, with 0 and 1 as the last
                    // two arguments.
                    oidPIGenerator.AddObjectInfo(PageIdx, 0xFFFFFFFF, arrPhyX, arrPhyY, 4, 0, 1);


                    // Page 0 keeps the base names; later pages insert "_<index>", so
                    // "C:\doc\book_.pdf" becomes "C:\doc\book__2.pdf" for index 2. The rename
                    // methods undo that suffix by cutting 6, 7 or 8 characters depending on the
                    // index's digit count.
                    if (PageIdx == 0)
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG;
                        gTPDFVIName[PageIdx] = sTempFileName_VI;
                    }
                    else
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        gTPDFVIName[PageIdx] = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                    }

                    PageIdx++;
                    // Keeps page index and page ID in step for the next start position.
                    gCurrentPageID++;


                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // PointType 1 gives "3" and any other value "2". It is set only when pass one ran.
                gPointType = (PointType == 1) ? "3" : "2";
                if (bGenerateBGWithVImage)
                {
                    // Both outputs of this pass pass a fixed DPI argument of 1. The last argument
                    // is 2 for background-with-vector and 1 for vector-only.
                    oidPIGenerator.BuildPublishImage(sTempFileName_BG.ToCharArray(), false, false, false, 1, PointType, 2);
                }
                if (bGenerateVImage)
                {
                    // The DPI argument is fixed at 1 whatever the caller wants.
                    iPointDPI = 1;
                    oidPIGenerator.BuildPublishImage(sTempFileName_VI.ToCharArray(), false, false, false, iPointDPI, PointType, 1);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }

            // Pass two reopens the same PDF whether or not pass one ran, since any earlier build
            // was already ended.
            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);

            // & on two plain bools evaluates both sides but gives the same result as &&.
            if ((eBeginBuildState == OIDModule.Generator.OIDBeginBuildState.eBBState_OK) & bGenerateBGWithoutVImage)
            {
                // Resetting the counters makes pass two code the same page IDs from the same start
                // positions as pass one.
                gTotalPageID = StartPageID;
                gCurrentPageID = gTotalPageID;
                gCurPageIndex = 0;
                PageIdx = 0;

                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    // Pass two records only names; this loop makes no AddObjectInfo call.
                    gTPDFWOVIName[PageIdx] = (PageIdx == 0) ? sTempFileName_WOVI : sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";

                    PageIdx++;
                    gCurrentPageID++;

                    // Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // Same two-way tag rule as pass one: 1 gives "3", anything else "2".
                gPointType = (PointType == 1) ? "3" : "2";
                if (bGenerateBGWithoutVImage)
                {
                    iPointDPI = 1;
                    // Background-without-vector uses DPI argument 1 and a final argument of 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_WOVI.ToCharArray(), false, false, false, iPointDPI, PointType, 2);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }

            // The BID text here is characters 4 and 5 of the raw key string (Substring(4, 2)), not
            // gsBID, so the key string must be at least 6 characters long.
            RenamePeldetorPDF(StartPageID, KeyStr.Substring(4, 2), bGenerateBGWithVImage, bGenerateVImage, bGenerateBGWithoutVImage);

            // Success text with the "0" prefix.
            sError = "0" + "Generate code completely";
            return sError;
        }

        /// <summary>
        /// Runs the same two passes as the seven-argument overload, plus a background-image PDF
        /// ("_BGI_") in pass one and a millimetre size limit per page. It finishes with the OID4
        /// rename, whose names carry the gsPointType/gsPointDPI slots and the SID, OID and BID
        /// text.
        /// </summary>
        public string GeneratePeldetorCode(string KeyStr, string PDFFileName, int StartPageID, int PointType, bool bGenerateBGWithVImage, bool bGenerateVImage, bool bGenerateBGWithoutVImage, bool bGenerateBGWithImage)
        {
            string sError = "";
            int xx = 0;
            int yy = 0;
            int PageIdx = 0;
            string sTempFileName_BG;
            string sTempFileName_VI;
            string sTempFileName_WOVI;
            string sTempFileName_Img; //* Background Image
            OIDModule.Generator.OIDBeginBuildState eBeginBuildState;

            // Key check first; its failure message is returned as is.
            sError = PeldetorKeyCheck_OID4(KeyStr);
            if (sError.Substring(0, 1) == "1")
                return sError;

            if (PDFFileName == "")
                return "1Please select PDF file first !";

            if ((StartPageID < int.Parse(gsPID1)) || (StartPageID > int.Parse(gsPID2)))
                return ("1Start page ID must be located between " + gsPID1 + " ~ " + gsPID2);

            //* Step 02: Get PDF page number
            gPageNum = GetPDFPageNumber(PDFFileName);
            // Same capacity rule: StartPageID plus the page count minus one must not exceed the
            // key's upper page bound.
            if ((gPageNum + StartPageID - 1) > int.Parse(gsPID2))
                return "1Not enough code page for this PDF to generate !";

            gTotalPageID = StartPageID;

            //* Step 04: Generate code
            gCurrentPageID = gTotalPageID;
            gCurPageIndex = 0;

            sTempFileName_BG = PDFFileName;
            sTempFileName_BG = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_.pdf";

            sTempFileName_VI = PDFFileName;
            sTempFileName_VI = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_VI_.pdf";

            sTempFileName_WOVI = PDFFileName;
            sTempFileName_WOVI = sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_WOVI_.pdf";

            //* Background Image
            sTempFileName_Img = PDFFileName;
            // "C:\doc\book.pdf" becomes "C:\doc\book_BGI_.pdf".
            sTempFileName_Img = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_BGI_.pdf";

            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;

            // Begins pass one on the source PDF at 300 DPI.
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);

            // Pass one also runs when only the background image is requested.
            if ((eBeginBuildState == 0) && (bGenerateBGWithVImage | bGenerateVImage | bGenerateBGWithImage))
            {
                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;
                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                // One iteration per page index the generator accepts, each opening that page's
                // "_Page<index>.png".
                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    //*Step 05: Get Specified File's width and height
                    System.Drawing.Image tempImage = System.Drawing.Image.FromFile(PDFFileName.Substring(0, PDFFileName.Length - 4) + "_Page" + PageIdx.ToString() + ".png");

                    // Raw pixel size, read before the 72 is added below, so the size limit uses
                    // the unpadded page.
                    uint TotalWidth = (uint)tempImage.Width;
                    uint TotalHeight = (uint)tempImage.Height;
                    tempImage.Dispose();

                    // Pixels to millimetres at Default_DPI, truncated: 2480 px gives 2480 × 25.4 /
                    // 300 ≈ 209.97, so 209.
                    uint dPWidth = (uint)(TotalWidth * 25.4 / Default_DPI);
                    uint dPHeight = (uint)(TotalHeight * 25.4 / Default_DPI);

                    //*Step 06: Add Physical information
                    TotalWidth += 72;
                    // Padding is applied only after the millimetre values exist, so it affects the
                    // outline but not the limit check.
                    TotalHeight += 72;

                    // Limits are 780 mm for SID 0–2 and 6242 mm for SID 3. Any other SID skips the
                    // check.
                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            if ((dPWidth > 780) || (dPHeight > 780))
                            {
                                // Closes the begun build before returning, so no build is left
                                // open; files named so far are not renamed.
                                oidPIGenerator.EndBuildPublishImage();
                                return "1PDF page size's width or height > 780mm !";
                            }
                            break;

                        case 3:
                            if ((dPWidth > 6242) || (dPHeight > 6242))
                            {
                                oidPIGenerator.EndBuildPublishImage();
                                return "1PDF page size's width or height > 6242mm !";
                            }
                            break;
                    }

                    uint[] arrPhyX = new uint[5] { 0, 4978, 4978, 0, 0 };
                    uint[] arrPhyY = new uint[5] { 0, 0, 6749, 6749, 0 };

                    arrPhyX[1] = TotalWidth;
                    arrPhyX[2] = TotalWidth;
                    arrPhyY[2] = TotalHeight;
                    arrPhyY[3] = TotalHeight;

                    // One full-page outline per page, as in the other full-page passes.
                    oidPIGenerator.AddObjectInfo(PageIdx, 0xFFFFFFFF, arrPhyX, arrPhyY, 4, 0, 1);

                    // Records names for all three pass-one kinds whether or not each was
                    // requested; the rename moves only the requested ones.
                    if (PageIdx == 0)
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG;
                        gTPDFVIName[PageIdx] = sTempFileName_VI;
                        gTPDFBGIName[PageIdx] = sTempFileName_Img;
                    }
                    else
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        gTPDFVIName[PageIdx] = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        // For index 3, "book_BGI_.pdf" becomes "book_BGI__3.pdf".
                        gTPDFBGIName[PageIdx] = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                    }

                    PageIdx++;
                    gCurrentPageID++;

                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // Maps 0, 1 and 2 to "2", "3" and "4"; any other value keeps the previous
                // gPointType.
                switch (PointType)
                {
                    case 0:
                        gPointType = "2";
                        break;
                    case 1:
                        gPointType = "3";
                        break;
                    case 2:
                        gPointType = "4";
                        break;
                }

                if (bGenerateBGWithVImage)
                {
                    // Background with vector uses DPI argument 1, the caller's PointType and final
                    // argument 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_BG.ToCharArray(), false, false, false, 1, PointType, 2);
                }
                if (bGenerateVImage)
                {
                    // Vector-only uses the same settings with final argument 1.
                    oidPIGenerator.BuildPublishImage(sTempFileName_VI.ToCharArray(), false, false, false, 1, PointType, 1);
                }
                if (bGenerateBGWithImage)
                {
                    // The background image is built with a fixed point type of 2 and final
                    // argument 3, whatever PointType says.
                    oidPIGenerator.BuildPublishImage(sTempFileName_Img.ToCharArray(), false, false, false, 1, 2, 3);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }

            /* Step 03: Check OID build state */
            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            // Pass two begins its own build on the same PDF.
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);

            if ((eBeginBuildState == OIDModule.Generator.OIDBeginBuildState.eBBState_OK) & bGenerateBGWithoutVImage)
            {
                // Counters restart so pass two codes the same page IDs as pass one.
                gTotalPageID = StartPageID;
                gCurrentPageID = gTotalPageID;
                gCurPageIndex = 0;
                PageIdx = 0;

                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    // Page 0 keeps "book_WOVI_.pdf"; index 4 becomes "book_WOVI__4.pdf".
                    gTPDFWOVIName[PageIdx] = (PageIdx == 0) ? sTempFileName_WOVI : sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";

                    PageIdx++;
                    gCurrentPageID++;

                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // Same three-way mapping as pass one, applied again after the second loop.
                switch (PointType)
                {
                    case 0:
                        gPointType = "2";
                        break;
                    case 1:
                        gPointType = "3";
                        break;
                    case 2:
                        gPointType = "4";
                        break;
                }

                if (bGenerateBGWithoutVImage)
                {
                    // Background-without-vector uses DPI argument 1, the caller's PointType and
                    // final argument 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_WOVI.ToCharArray(), false, false, false, 1, PointType, 2);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }

            // The OID4 rename tags names with gsPointType and gsPointDPI slots 0–3 and with the
            // SID, OID and BID text from the key check.
            RenamePeldetorPDF_OID4(StartPageID, gsSID, gsOID, gsBID, bGenerateBGWithVImage, bGenerateVImage, bGenerateBGWithoutVImage, bGenerateBGWithImage);

            // Success text with the "0" prefix.
            sError = "0" + "Generate code completely";

            return sError;
        }

        /// <summary>
        /// Same two-pass structure as the eight-argument overload, but with per-kind arrays. Slot 0
        /// is background with vector, 1 vector only, 2 background without vector and 3 background
        /// image. PointType and PointDPI feed BuildPublishImage directly and, through
        /// gsPointType/gsPointDPI, the renamed file names.
        /// </summary>
        public string GeneratePeldetorCode_OID4(string KeyStr, string PDFFileName, int StartPageID, int[] PointType, bool[] bPublishImageType, int[] PointDPI)
        {
            string sError = "";
            int i;
            int xx = 0;
            int yy = 0;
            int PageIdx = 0;
            string sTempFileName_BG;
            string sTempFileName_VI;
            string sTempFileName_WOVI;
            string sTempFileName_Img; //* Background Image
            OIDModule.Generator.OIDBeginBuildState eBeginBuildState;

            // Key check first; later steps read the fields it stores.
            sError = PeldetorKeyCheck_OID4(KeyStr);
            if (sError.Substring(0, 1) == "1")
                return sError;

            if (PDFFileName == "")
                return "1Please select PDF file first !";

            if ((StartPageID < int.Parse(gsPID1)) || (StartPageID > int.Parse(gsPID2)))
                return ("1Start page ID must be located between " + gsPID1 + " ~ " + gsPID2);

            //* Step 02: Get PDF page number
            gPageNum = GetPDFPageNumber(PDFFileName);
            // A 3-page PDF starting at ID 254 needs 256 and is rejected when the upper bound is
            // "255".
            if ((gPageNum + StartPageID - 1) > int.Parse(gsPID2))
                return "1Not enough code page for this PDF to generate !";

            //* Publish Identification Code Image Type
            bool bGenerateBGWithVImage = bPublishImageType[0];
            // bPublishImageType needs at least four entries, read in the slot order above.
            bool bGenerateVImage = bPublishImageType[1];
            bool bGenerateBGWithoutVImage = bPublishImageType[2];
            bool bGenerateImage = bPublishImageType[3];
            // The first page ID coded by both passes.
            gTotalPageID = StartPageID;

            //* Step 04: Generate code
            for (i = 0; i < 4; i++)
            {
                // Unknown point-type codes leave the slot as set by an earlier call.
                switch (PointType[i])
                {
                    case 0:
                        gsPointType[i] = "2";
                        break;

                    case 1:
                        gsPointType[i] = "3";
                        break;

                    case 2:
                        gsPointType[i] = "4";
                        break;

                    default:
                        break;
                }

                // PointDPI 0 → "D600", 1 → "D1200"; these tags reach only the file names.
                switch (PointDPI[i])
                {
                    case 0:
                        gsPointDPI[i] = "D600";
                        break;

                    case 1:
                        gsPointDPI[i] = "D1200";
                        break;

                    default:
                        break;
                }
            }

            // Pass one starts coding at StartPageID.
            gCurrentPageID = gTotalPageID;
            gCurPageIndex = 0;

            sTempFileName_BG = PDFFileName;
            sTempFileName_BG = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_.pdf";
            sTempFileName_VI = PDFFileName;
            sTempFileName_VI = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_VI_.pdf";
            sTempFileName_WOVI = PDFFileName;
            sTempFileName_WOVI = sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_WOVI_.pdf";

            //* Background Image
            sTempFileName_Img = PDFFileName;
            // Background-image name, "book_BGI_.pdf" for "book.pdf".
            sTempFileName_Img = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_BGI_.pdf";

            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            // Begins pass one on the source PDF at 300 DPI.
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);

            // Pass one needs the zero state and at least one of its three outputs.
            if ((eBeginBuildState == 0) && (bGenerateBGWithVImage | bGenerateVImage | bGenerateImage))
            {
                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;
                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                // Example for SID 3, OID 35, BID 6, page 17: plane X and Y are 1, OID X 3 and Y 2,
                // cell X (6 % 4) << 16 = 131072, cell Y (6 / 4) << 16 = 65536, and block X and Y 1
                // << 12 = 4096.
                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                // That example gives xx = 4194304 + 786432 + 131072 + 4096 = 5115904 and yy =
                // 4194304 + 524288 + 65536 + 4096 = 4788224.
                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                // Runs until SetStartPosition refuses the next page index.
                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    //*Step 05: Get Specified File's width and height
                    System.Drawing.Image tempImage = System.Drawing.Image.FromFile(PDFFileName.Substring(0, PDFFileName.Length - 4) + "_Page" + PageIdx.ToString() + ".png");

                    // Pixel size of this page's PNG, measured before padding.
                    uint TotalWidth = (uint)tempImage.Width;
                    uint TotalHeight = (uint)tempImage.Height;
                    tempImage.Dispose();

                    // A 3508 px height gives 3508 × 25.4 / 300 ≈ 297.01, truncated to 297 mm.
                    uint dPWidth = (uint)(TotalWidth * 25.4 / Default_DPI);
                    uint dPHeight = (uint)(TotalHeight * 25.4 / Default_DPI);

                    //*Step 06: Add Physical information
                    TotalWidth += 72;
                    // Padding of 72 comes after the millimetre values are taken.
                    TotalHeight += 72;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // A 9300 px side gives 787 mm, which exceeds the 780 mm limit for SID
                            // 0–2 and ends the run with an error.
                            if ((dPWidth > 780) || (dPHeight > 780))
                            {
                                oidPIGenerator.EndBuildPublishImage();
                                return "1PDF page size's width or height > 780mm !";
                            }
                            break;

                        case 3:
                            if ((dPWidth > 6242) || (dPHeight > 6242))
                            {
                                oidPIGenerator.EndBuildPublishImage();
                                return "1PDF page size's width or height > 6242mm !";
                            }
                            break;
                    }

                    // Only slots 0 and 4 keep their zeros after the assignments that follow.
                    uint[] arrPhyX = new uint[5] { 0, 4978, 4978, 0, 0 };
                    uint[] arrPhyY = new uint[5] { 0, 0, 6749, 6749, 0 };

                    arrPhyX[1] = TotalWidth;
                    arrPhyX[2] = TotalWidth;
                    arrPhyY[2] = TotalHeight;
                    arrPhyY[3] = TotalHeight;

                    // One outline spanning the padded page.
                    oidPIGenerator.AddObjectInfo(PageIdx, 0xFFFFFFFF, arrPhyX, arrPhyY, 4, 0, 1);

                    if (PageIdx == 0)
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG;
                        gTPDFVIName[PageIdx] = sTempFileName_VI;
                        gTPDFBGIName[PageIdx] = sTempFileName_Img;
                    }
                    else
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        gTPDFVIName[PageIdx] = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        // For index 12, "book_BGI_.pdf" becomes "book_BGI__12.pdf", which the
                        // rename shortens by 7 characters.
                        gTPDFBGIName[PageIdx] = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                    }

                    PageIdx++;
                    gCurrentPageID++;

                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    // Page 31 → 32 under SID 3 wraps block X to 0 and moves block Y from 1 to 2,
                    // adding 4096 to yy.
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                if (bGenerateBGWithVImage)
                {
                    // Slot 0 settings, final argument 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_BG.ToCharArray(), false, false, false, PointDPI[0], PointType[0], 2);
                }
                if (bGenerateVImage)
                {
                    // Slot 1 settings, final argument 1.
                    oidPIGenerator.BuildPublishImage(sTempFileName_VI.ToCharArray(), false, false, false, PointDPI[1], PointType[1], 1);
                }
                if (bGenerateImage)
                {
                    // Slot 3 settings, final argument 3.
                    oidPIGenerator.BuildPublishImage(sTempFileName_Img.ToCharArray(), false, false, false, PointDPI[3], PointType[3], 3);
                }

                gCurPageIndex++;
                // Closes pass one after all three possible builds.
                oidPIGenerator.EndBuildPublishImage();
            }

            // Pass two on the same PDF, independent of pass one.
            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);

            if ((eBeginBuildState == OIDModule.Generator.OIDBeginBuildState.eBBState_OK) & bGenerateBGWithoutVImage)
            {
                // Same start page so both passes code identical page IDs.
                gTotalPageID = StartPageID;
                gCurrentPageID = gTotalPageID;
                gCurPageIndex = 0;
                PageIdx = 0;

                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    // Only names are recorded here, with no outlines added.
                    gTPDFWOVIName[PageIdx] = (PageIdx == 0) ? sTempFileName_WOVI : sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";

                    PageIdx++;
                    gCurrentPageID++;

                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                if (bGenerateBGWithoutVImage)
                {
                    // Slot 2 settings for background-without-vector, final argument 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_WOVI.ToCharArray(), false, false, false, PointDPI[2], PointType[2], 2);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }

            // Renames every kind requested, using bGenerateImage for the background-image folder.
            RenamePeldetorPDF_OID4(StartPageID, gsSID, gsOID, gsBID, bGenerateBGWithVImage, bGenerateVImage, bGenerateBGWithoutVImage, bGenerateImage);

            sError = "0" + "Generate code completely";

            return sError;
        }

        /// <summary>
        /// Like the eight-argument overload, except pass one adds one outline per caller-supplied
        /// rectangle instead of one full-page outline. Tx, Ty, Tw and Th are jagged arrays indexed
        /// [page][area], holding x, y, width and height. Each page's list ends at the first entry
        /// whose width and height are both zero.
        /// </summary>
        public string GeneratePeldetorCodeByArea(string KeyStr, string PDFFileName, int StartPageID, int PointType, bool bGenerateBGWithVImage, bool bGenerateVImage, bool bGenerateBGWithoutVImage, bool bGenerateBGWithImage, uint[][] Tx, uint[][] Ty, uint[][] Tw, uint[][] Th)
        {
            string sError = "";
            // i numbers the areas of the current page; k is passed alongside it.
            int i, k;
          
            int xx = 0;
            int yy = 0;
            int AreaIdx = 0;
            int PageIdx = 0;
            string sTempFileName_BG;
            string sTempFileName_VI;
            string sTempFileName_WOVI;
            string sTempFileName_Img;
            OIDModule.Generator.OIDBeginBuildState eBeginBuildState;

            // Key check first, filling the fields the coordinate math reads.
            sError = PeldetorKeyCheck_OID4(KeyStr);
            if (sError.Substring(0, 1) == "1")
                return sError;

            if (PDFFileName == "")
                return "1Please select PDF file first !";

            if ((StartPageID < int.Parse(gsPID1)) || (StartPageID > int.Parse(gsPID2)))
                return ("1Start page ID must be located between " + gsPID1 + " ~ " + gsPID2);

            //* Step 02: Get PDF page number
            gPageNum = GetPDFPageNumber(PDFFileName);
            // Capacity rule: StartPageID + page count − 1 must not exceed the key's upper bound.
            if ((gPageNum + StartPageID - 1) > int.Parse(gsPID2))
                return "1Not enough code page for this PDF to generate !";

            gTotalPageID = StartPageID;

            //* Step 04: Generate code
            gCurrentPageID = gTotalPageID;
            gCurPageIndex = 0;

            sTempFileName_BG = PDFFileName;
            sTempFileName_BG = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_.pdf";
            sTempFileName_VI = PDFFileName;
            sTempFileName_VI = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_VI_.pdf";
            sTempFileName_WOVI = PDFFileName;
            sTempFileName_WOVI = sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_WOVI_.pdf";
            sTempFileName_Img =  PDFFileName;

            // "C:\doc\book.pdf" becomes "C:\doc\book_BGI_.pdf".
            sTempFileName_Img = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_BGI_.pdf";

            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);

            // Pass one needs the zero state and any of its three outputs.
            if ((eBeginBuildState == 0) && (bGenerateBGWithVImage | bGenerateVImage | bGenerateBGWithImage))
            {
                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                // One iteration per page index the generator accepts; each needs its
                // "_Page<index>.png" and an area list in Tx, Ty, Tw and Th.
                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    //*Step 05: Get Specified File's width and height
                    System.Drawing.Image tempImage = System.Drawing.Image.FromFile(PDFFileName.Substring(0, PDFFileName.Length - 4) + "_Page" + PageIdx.ToString() + ".png");

                    //*Step 06: Add Physical information
                    uint TotalWidth = (uint)tempImage.Width + 72;
                    // The padded page size is computed, but the area loop overwrites every slot it
                    // feeds into.
                    uint TotalHeight = (uint)tempImage.Height + 72;
                    tempImage.Dispose();

                    uint[] arrPhyX = new uint[5] { 0, 4978, 4978, 0, 0 };
                    uint[] arrPhyY = new uint[5] { 0, 0, 6749, 6749, 0 };

                    // These full-page values are replaced by the first area; a page whose first
                    // entry is the terminator gets no AddObjectInfo call at all.
                    arrPhyX[1] = TotalWidth;
                    arrPhyX[2] = TotalWidth;
                    arrPhyY[2] = TotalHeight;
                    arrPhyY[3] = TotalHeight;

                    // Names are recorded even for pages that end up with no areas.
                    if (PageIdx == 0)
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG;
                        gTPDFVIName[PageIdx] = sTempFileName_VI;
                        gTPDFBGIName[PageIdx] = sTempFileName_Img;
                    }
                    else
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        gTPDFVIName[PageIdx] = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        gTPDFBGIName[PageIdx] = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                    }

                    // i counts this page's areas from 0 and is passed as the sixth argument; k
                    // stays 1 for every area.
                    i = 0;
                    k = 1;
                    AreaIdx = 0;
                    // Runs until the terminator entry. A page list without one runs past its end
                    // and throws IndexOutOfRangeException, and each outer array needs an entry for
                    // every page index the generator reaches.
                    while (true)
                    {
                        // Both must be zero to stop: an entry with width 0 and height 10 is still
                        // added.
                        if ((Tw[PageIdx][AreaIdx] == 0) && (Th[PageIdx][AreaIdx] == 0))
                            break;

                        // Corners from (x, y, w, h): x 100, y 200, w 50, h 30 give (100,200),
                        // (150,200), (150,230), (100,230). Slot 4 keeps its initial (0, 0), and
                        // the count passed is 4.
                        arrPhyX[0] = Tx[PageIdx][AreaIdx];
                        arrPhyY[0] = Ty[PageIdx][AreaIdx];
                        arrPhyX[1] = Tx[PageIdx][AreaIdx] + Tw[PageIdx][AreaIdx];
                        arrPhyY[1] = Ty[PageIdx][AreaIdx];
                        arrPhyX[2] = Tx[PageIdx][AreaIdx] + Tw[PageIdx][AreaIdx];
                        arrPhyY[2] = Ty[PageIdx][AreaIdx] + Th[PageIdx][AreaIdx];
                        arrPhyX[3] = Tx[PageIdx][AreaIdx];
                        arrPhyY[3] = Ty[PageIdx][AreaIdx] + Th[PageIdx][AreaIdx];

                        // One object per area on this page, identified by its area number i.
                        oidPIGenerator.AddObjectInfo(PageIdx, 0xFFFFFFFF, arrPhyX, arrPhyY, 4, i, k);

                        i += 1;
                        AreaIdx += 1;
                    }

                    // Advances both counters for the next page's start position and area list.
                    PageIdx++;
                    gCurrentPageID++;


                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // Maps 0, 1 and 2 to "2", "3" and "4"; other values keep the previous tag.
                switch (PointType)
                {
                    case 0:
                        gPointType = "2";
                        break;
                    case 1:
                        gPointType = "3";
                        break;
                    case 2:
                        gPointType = "4";
                        break;
                }

                if (bGenerateBGWithVImage)
                {
                    // Caller's PointType, DPI argument 1, final argument 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_BG.ToCharArray(), false, false, false, 1, PointType, 2);
                }
                if (bGenerateVImage)
                {
                    oidPIGenerator.BuildPublishImage(sTempFileName_VI.ToCharArray(), false, false, false, 1, PointType, 1);
                }
                if (bGenerateBGWithImage)
                {
                    // Here the background image uses the caller's PointType rather than a fixed
                    // type, with final argument 3.
                    oidPIGenerator.BuildPublishImage(sTempFileName_Img.ToCharArray(), false, false, false, 1, PointType, 3);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }


            // Pass two begins a separate build on the same PDF.
            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);
            if ((eBeginBuildState == OIDModule.Generator.OIDBeginBuildState.eBBState_OK) & bGenerateBGWithoutVImage)
            {
                // Restart at StartPageID so pass two codes the same page IDs.
                gTotalPageID = StartPageID;
                gCurrentPageID = gTotalPageID;
                gCurPageIndex = 0;
                PageIdx = 0;

                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    // Pass two records names only and adds no outlines.
                    gTPDFWOVIName[PageIdx] = (PageIdx == 0) ? sTempFileName_WOVI : sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";

                    PageIdx++;
                    gCurrentPageID++;

                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // Pass two sets the tag with the two-way rule: 1 gives "3", anything else "2".
                gPointType = (PointType == 1) ? "3" : "2";
                if (bGenerateBGWithoutVImage)
                {
                    // Background-without-vector uses DPI argument 1 and final argument 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_WOVI.ToCharArray(), false, false, false, 1, PointType, 2);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }

            // OID4 rename with the four pass flags.
            RenamePeldetorPDF_OID4(StartPageID, gsSID, gsOID, gsBID, bGenerateBGWithVImage, bGenerateVImage, bGenerateBGWithoutVImage, bGenerateBGWithImage);

            sError = "0" + "Generate code completely";

            return sError;
        }

        /// <summary>
        /// Combines the by-area outlines of GeneratePeldetorCodeByArea with the per-kind PointType
        /// and PointDPI arrays of GeneratePeldetorCode_OID4. The four output kinds are chosen by
        /// separate booleans, and both arrays need at least four slots in the usual kind order.
        /// </summary>
        public string GeneratePeldetorCodeByArea_OID4(string KeyStr, string PDFFileName, int StartPageID, int[] PointType, int[] PointDPI, bool bGenerateBGWithVImage, bool bGenerateVImage, bool bGenerateBGWithoutVImage, bool bGenerateBGWithImage, uint[][] Tx, uint[][] Ty, uint[][] Tw, uint[][] Th)
        {
            string sError = "";
            int i, k;
            int AreaIdx = 0;
            int xx = 0;
            int yy = 0;
            int PageIdx = 0;
            string sTempFileName_BG;
            string sTempFileName_VI;
            string sTempFileName_WOVI;
            string sTempFileName_Img;
            OIDModule.Generator.OIDBeginBuildState eBeginBuildState;

            // Key check first; a leading "1" ends the call with its message.
            sError = PeldetorKeyCheck_OID4(KeyStr);
            if (sError.Substring(0, 1) == "1")
                return sError;

            if (PDFFileName == "")
                return "1Please select PDF file first !";

            if ((StartPageID < int.Parse(gsPID1)) || (StartPageID > int.Parse(gsPID2)))
                return ("1Start page ID must be located between " + gsPID1 + " ~ " + gsPID2);

            //* Step 02: Get PDF page number
            gPageNum = GetPDFPageNumber(PDFFileName);
            // Rejects a PDF whose last page would need an ID beyond the key's upper bound.
            if ((gPageNum + StartPageID - 1) > int.Parse(gsPID2))
                return "1Not enough code page for this PDF to generate !";

            // The first page ID coded by both passes.
            gTotalPageID = StartPageID;

            //* Step 04: Generate code
            for (i = 0;  i < 4; i++)
            {

                // Fills point-type slot i; unknown codes leave it as before.
                switch (PointType[i])
                {
                    case 0:
                        gsPointType[i] = "2";
                        break;

                    case 1:
                        gsPointType[i] = "3";
                        break;

                    case 2:
                        gsPointType[i] = "4";
                        break;

                    default:
                        break;
                }

                // Fills DPI slot i with "D600" or "D1200"; other codes leave it as before.
                switch (PointDPI[i])
                {
                    case 0:
                        gsPointDPI[i] = "D600";
                        break;

                    case 1:
                        gsPointDPI[i] = "D1200";
                        break;

                    default:
                        break;
                }

            }

            gCurrentPageID = gTotalPageID;

            // Pass counter starts at zero.
            gCurPageIndex = 0;

            //* PDF file new name
            sTempFileName_BG = PDFFileName;
            // Derived names all strip the last four characters: "book.pdf" gives "book_.pdf",
            // "book_VI_.pdf", "book_WOVI_.pdf" and "book_BGI_.pdf".
            sTempFileName_BG = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_.pdf";
            sTempFileName_VI = PDFFileName;
            sTempFileName_VI = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_VI_.pdf";
            sTempFileName_WOVI = PDFFileName;
            sTempFileName_WOVI = sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_WOVI_.pdf";
            sTempFileName_Img = PDFFileName; //* Background Image
            sTempFileName_Img = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_BGI_.pdf";

            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            // Begins pass one on the source PDF at 300 DPI.
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);

            CheckOidBuildState(eBeginBuildState);

            // Pass one needs the zero state and any of its three outputs.
            if ((eBeginBuildState == 0) && (bGenerateBGWithVImage | bGenerateVImage | bGenerateBGWithImage))
            {
                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;
                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                // Same cell layout switch as every pass: SID 0–2 use 8192-unit cells, SID 3
                // 65536-unit cells.
                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                // Each accepted page index needs both its PNG and its area list.
                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    //*Step 05: Get Specified File's width and height
                    System.Drawing.Image tempImage = System.Drawing.Image.FromFile(PDFFileName.Substring(0, PDFFileName.Length - 4) + "_Page" + PageIdx.ToString() + ".png");

                    //*Step 06: Add Physical information
                    uint TotalWidth = (uint)tempImage.Width + 72;
                    // The padded size ends up unused by AddObjectInfo here, since the area corners
                    // replace it.
                    uint TotalHeight = (uint)tempImage.Height + 72;
                    tempImage.Dispose();

                    uint[] arrPhyX = new uint[5] { 0, 4978, 4978, 0, 0 };
                    uint[] arrPhyY = new uint[5] { 0, 0, 6749, 6749, 0 };

                    arrPhyX[1] = TotalWidth;
                    arrPhyX[2] = TotalWidth;
                    arrPhyY[2] = TotalHeight;
                    arrPhyY[3] = TotalHeight;

                    // Page 0 uses the base names; later pages get "_<index>" before ".pdf".
                    if (PageIdx == 0)
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG;
                        gTPDFVIName[PageIdx] = sTempFileName_VI;
                        gTPDFBGIName[PageIdx] = sTempFileName_Img; //* Background Image
                    }
                    else
                    {
                        gTPDFName[PageIdx] = sTempFileName_BG.Substring(0, sTempFileName_BG.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        gTPDFVIName[PageIdx] = sTempFileName_VI.Substring(0, sTempFileName_VI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                        gTPDFBGIName[PageIdx] = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_" + PageIdx.ToString() + ".pdf"; //* Background Image
                    }

                    // Area numbering restarts at 0 for every page.
                    i = 0;
                    k = 1;
                    AreaIdx = 0;
                    while (true)
                    {
                        // The list for this page stops at the first all-zero width and height.
                        if ((Tw[PageIdx][AreaIdx] == 0) && (Th[PageIdx][AreaIdx] == 0))
                            break;

                        // Corners are built from x, y, width and height as uint sums.
                        arrPhyX[0] = Tx[PageIdx][AreaIdx];
                        arrPhyY[0] = Ty[PageIdx][AreaIdx];
                        arrPhyX[1] = Tx[PageIdx][AreaIdx] + Tw[PageIdx][AreaIdx];
                        arrPhyY[1] = Ty[PageIdx][AreaIdx];
                        arrPhyX[2] = Tx[PageIdx][AreaIdx] + Tw[PageIdx][AreaIdx];
                        arrPhyY[2] = Ty[PageIdx][AreaIdx] + Th[PageIdx][AreaIdx];
                        arrPhyX[3] = Tx[PageIdx][AreaIdx];
                        arrPhyY[3] = Ty[PageIdx][AreaIdx] + Th[PageIdx][AreaIdx];

                        // One object per area, numbered by i, with k fixed at 1.
                        oidPIGenerator.AddObjectInfo(PageIdx, 0xFFFFFFFF, arrPhyX, arrPhyY, 4, i, k);

                        i += 1;
                        AreaIdx += 1;
                    }
                    PageIdx++;
                    gCurrentPageID++;

                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // Per-kind settings: slot 0 with final 2, slot 1 with final 1, slot 3 with final
                // 3.
                if (bGenerateBGWithVImage)
                {
                    oidPIGenerator.BuildPublishImage(sTempFileName_BG.ToCharArray(), false, false, false, PointDPI[0], PointType[0], 2);
                }
                if (bGenerateVImage)
                {
                    oidPIGenerator.BuildPublishImage(sTempFileName_VI.ToCharArray(), false, false, false, PointDPI[1], PointType[1], 1);
                }
                if (bGenerateBGWithImage)
                {
                    oidPIGenerator.BuildPublishImage(sTempFileName_Img.ToCharArray(), false, false, false, PointDPI[3], PointType[3], 3);
                }

                gCurPageIndex++;
                // Closes pass one after its builds.
                oidPIGenerator.EndBuildPublishImage();
            }

            // Pass two begins on the same PDF.
            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);
            CheckOidBuildState(eBeginBuildState);
            if ((eBeginBuildState == OIDModule.Generator.OIDBeginBuildState.eBBState_OK) & bGenerateBGWithoutVImage)
            {
                // Reset so pass two codes the same page IDs as pass one.
                gTotalPageID = StartPageID;
                gCurrentPageID = gTotalPageID;
                gCurPageIndex = 0;
                PageIdx = 0;

                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    // Names only; no outlines are added in this pass.
                    gTPDFWOVIName[PageIdx] = (PageIdx == 0) ? sTempFileName_WOVI : sTempFileName_WOVI.Substring(0, sTempFileName_WOVI.Length - 4) + "_" + PageIdx.ToString() + ".pdf";

                    PageIdx++;
                    gCurrentPageID++;

                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                if (bGenerateBGWithoutVImage)
                {
                    // Slot 2 settings for background-without-vector, final argument 2.
                    oidPIGenerator.BuildPublishImage(sTempFileName_WOVI.ToCharArray(), false, false, false, PointDPI[2], PointType[2], 2);
                }

                gCurPageIndex++;
                oidPIGenerator.EndBuildPublishImage();
            }

            // Moves every requested kind into its subfolder.
            RenamePeldetorPDF_OID4(StartPageID, gsSID, gsOID, gsBID, bGenerateBGWithVImage, bGenerateVImage, bGenerateBGWithoutVImage, bGenerateBGWithImage);

            sError = "0" + "Generate code completely";

            return sError;
        }

        /// <summary>
        /// Builds only the background-image PDF ("_BGI_"), with one padded full-page outline per
        /// page, in a single pass. It then runs the OID4 rename for that kind alone.
        /// </summary>
        public string GeneratePeldetorCodeForTForm(string KeyStr, string PDFFileName, int StartPageID, int PointType, bool bGenerateBGWithImage)
        {
            string sError = "";
            int xx = 0;
            int yy = 0;
            int PageIdx = 0;
            string sTempFileName_Img;
            OIDModule.Generator.OIDBeginBuildState eBeginBuildState;

            // Key check first; its fields feed the range test and start positions.
            sError = PeldetorKeyCheck_OID4(KeyStr);

            if (sError.Substring(0, 1) == "1")
                return sError;

            if (PDFFileName == "")
                return "1Please select PDF file first !";

            if ((StartPageID < int.Parse(gsPID1)) || (StartPageID > int.Parse(gsPID2)))
                return ("1Start page ID must be located between " + gsPID1 + " ~ " + gsPID2);

            //* Step 02: Get PDF page number
            gPageNum = GetPDFPageNumber(PDFFileName);
            // Same capacity rule against the key's upper page bound.
            if ((gPageNum + StartPageID - 1) > int.Parse(gsPID2))
                return "1Not enough code page for this PDF to generate !";

            gTotalPageID = StartPageID;

            //* Step 04: Generate code
            gCurrentPageID = gTotalPageID;
            // Pass counter starts at zero.
            gCurPageIndex = 0;

            //* Background Image
            sTempFileName_Img = PDFFileName;
            // "C:\doc\book.pdf" becomes "C:\doc\book_BGI_.pdf".
            sTempFileName_Img = sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_BGI_.pdf";

            eBeginBuildState = OIDModule.Generator.OIDBeginBuildState.eBBState_OK;
            // The only Begin in this method; there is no second pass.
            eBeginBuildState = (OIDModule.Generator.OIDBeginBuildState)oidPIGenerator.BeginBuildPublishImage(PDFFileName.ToCharArray(), true, Default_DPI);

            CheckOidBuildState(eBeginBuildState);

            // Runs only with the zero-OK state and bGenerateBGWithImage set.
            if ((eBeginBuildState == OIDModule.Generator.OIDBeginBuildState.eBBState_OK) & bGenerateBGWithImage)
            {
                //* Calcualte next start point
                int PlanePixel_X = gSID % 2;
                int PlanePixel_Y = gSID / 2;
                int ImagePixel_X = gOID % 16;
                int ImagePixel_Y = gOID / 16;
                int BlockPixel_X = gCurrentPageID % 16;
                int BlockPixel_Y = gCurrentPageID / 16;

                int PlaneAreaIndex_X = 0;
                int PlaneAreaIndex_Y = 0;

                int ImageAreaIndex_X = 0;
                int ImageAreaIndex_Y = 0;

                switch (gSID)
                {
                    case 0:
                    case 1:
                    case 2:
                        PlaneAreaIndex_X = (gBID % 32) << 13;
                        PlaneAreaIndex_Y = (gBID / 32) << 13;
                        ImageAreaIndex_X = BlockPixel_X << 9;
                        ImageAreaIndex_Y = BlockPixel_Y << 9;

                        break;

                    case 3:
                        PlaneAreaIndex_X = (gBID % 4) << 16;
                        PlaneAreaIndex_Y = (gBID / 4) << 16;
                        ImageAreaIndex_X = BlockPixel_X << 12;
                        ImageAreaIndex_Y = BlockPixel_Y << 12;

                        break;
                }

                xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;

                // One iteration per page index the generator accepts, each needing its
                // "_Page<index>.png".
                while (oidPIGenerator.SetStartPosition(PageIdx, xx, yy))
                {
                    //*Step 05: Get Specified File's width and height
                    System.Drawing.Image tempImage = System.Drawing.Image.FromFile(PDFFileName.Substring(0, PDFFileName.Length - 4) + "_Page" + PageIdx.ToString() + ".png");

                    //*Step 06: Add Physical information
                    uint TotalWidth = (uint)tempImage.Width + 72;
                    // Both sides padded by 72, as in the other full-page passes.
                    uint TotalHeight = (uint)tempImage.Height + 72;
                    tempImage.Dispose();

                    uint[] arrPhyX = new uint[5] { 0, 4978, 4978, 0, 0 };
                    uint[] arrPhyY = new uint[5] { 0, 0, 6749, 6749, 0 };

                    arrPhyX[1] = TotalWidth;
                    arrPhyX[2] = TotalWidth;
                    arrPhyY[2] = TotalHeight;
                    arrPhyY[3] = TotalHeight;

                    // One full-page object per page.
                    oidPIGenerator.AddObjectInfo(PageIdx, 0xFFFFFFFF, arrPhyX, arrPhyY, 4, 0, 1);

                    // Page 0 keeps "book_BGI_.pdf"; index 5 becomes "book_BGI__5.pdf".
                    gTPDFBGIName[PageIdx] = (PageIdx == 0) ? sTempFileName_Img : sTempFileName_Img.Substring(0, sTempFileName_Img.Length - 4) + "_" + PageIdx.ToString() + ".pdf";
                    PageIdx++;
                    gCurrentPageID++;
                    //* Calcualte next start point
                    PlanePixel_X = gSID % 2;
                    PlanePixel_Y = gSID / 2;
                    ImagePixel_X = gOID % 16;
                    ImagePixel_Y = gOID / 16;
                    BlockPixel_X = gCurrentPageID % 16;
                    BlockPixel_Y = gCurrentPageID / 16;

                    PlaneAreaIndex_X = 0;
                    PlaneAreaIndex_Y = 0;
                    ImageAreaIndex_X = 0;
                    ImageAreaIndex_Y = 0;

                    switch (gSID)
                    {
                        case 0:
                        case 1:
                        case 2:
                            PlaneAreaIndex_X = (gBID % 32) << 13;
                            PlaneAreaIndex_Y = (gBID / 32) << 13;
                            ImageAreaIndex_X = BlockPixel_X << 9;
                            ImageAreaIndex_Y = BlockPixel_Y << 9;
                            break;

                        case 3:
                            PlaneAreaIndex_X = (gBID % 4) << 16;
                            PlaneAreaIndex_Y = (gBID / 4) << 16;
                            ImageAreaIndex_X = BlockPixel_X << 12;
                            ImageAreaIndex_Y = BlockPixel_Y << 12;
                            break;
                    }

                    xx = (PlanePixel_X << (16 + 6)) + (ImagePixel_X << (16 + 2)) + PlaneAreaIndex_X + ImageAreaIndex_X;
                    yy = (PlanePixel_Y << (16 + 6)) + (ImagePixel_Y << (16 + 2)) + PlaneAreaIndex_Y + ImageAreaIndex_Y;
                }

                // Sets gPointType, although only the background-image build follows.
                switch (PointType)
                {
                    case 0:
                        gPointType = "2";
                        break;
                    case 1:
                        gPointType = "3";
                        break;
                    case 2:
                        gPointType = "4";
                        break;
                }

                if (bGenerateBGWithImage)
                {
                    // Fixed point type 2, DPI argument 1 and final argument 3.
                    oidPIGenerator.BuildPublishImage(sTempFileName_Img.ToCharArray(), false, false, false, 1, 2, 3);
                }

                gCurPageIndex += 1;
                // Closes the single pass.
                oidPIGenerator.EndBuildPublishImage();
            }

            // Only the background-image flag is passed, so only that kind is renamed.
            RenamePeldetorPDF_OID4(StartPageID, gsSID, gsOID, gsBID, false, false, false, bGenerateBGWithImage);

            sError = "0" + "Generate code completely";

            return sError;
        }

#endregion

        #region GetPDFFunction
        /// <summary>
        /// Opens the PDF with iTextSharp's PdfReader, reads NumberOfPages and closes the reader. A
        /// missing or unreadable file throws from the constructor.
        /// </summary>
        public int GetPDFPageNumber(string PDFName)
        {
            iTextSharp.text.pdf.PdfReader reader;

            //* Step 01: Open PDF file
            reader = new iTextSharp.text.pdf.PdfReader(PDFName);

            //* Step 02: Get PDF page number
            int nPageNum = reader.NumberOfPages;
            // Releases the file before the generator opens the same PDF.
            reader.Close();
            return(nPageNum);

        }
        #endregion

        #region RenamePeldetorPDF
        /// <summary>
        /// Moves at most two files, the vector PDF and the TIFF, from slot 0 into "BA Vector
        /// Images" and "BA Images" folders beside them. The new names encode point type, SID, OID,
        /// BID, start page, DPI and size. It returns "" in every case.
        /// </summary>
        private string RenameBigAreaPeldetorPDF_OID4(int SP, string SID, string OID, string BID, bool bGenerateVImage, bool bGenerateImage, double w, double h)
        {
            string newname;
            string basestr;
            string fileName;
            // Fixed at 0, since the area method produces one file per kind.
            int i = 0;
            //* Vector
            if (bGenerateVImage)
            {
                // The subfolder sits in the directory of the temporary file; with
                // "C:\out\BA_VI_.pdf" it is "C:\out\BA Vector Images".
                basestr = Path.GetDirectoryName(gTPDFVIName[i]) + "\\BA Vector Images";
                fileName = Path.GetFileName(gTPDFVIName[i]);

                // CreateDirectory runs only when the folder is missing.
                if (!Directory.Exists(basestr))
                {
                    Directory.CreateDirectory(basestr);
                }
                newname =basestr +"\\"+ fileName;
                // Cuts ".pdf" and appends the tags. Point type "2", SID "1", OID "018", BID
                // "0005", SP 20, "D600", w 210 and h 297 give
                // "BA_VI_0(Tmx2S1O018B0005P020D600W210H297).pdf". ToString("000") pads the page to
                // three digits, so 7 becomes "007".
                newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gsPointType[1] + "S" + SID + "O" + OID + "B" + BID +"P"
                           + (SP + i).ToString("000")
                           + gsPointDPI[1]
                           + "W" + w.ToString()
                           + "H" + h.ToString()
                           + ")" + ".pdf";
                // Only an existing temporary file is moved. An older target is deleted first
                // because File.Move throws IOException when the destination exists.
                if (System.IO.File.Exists(gTPDFVIName[i]))
                {
                    if (System.IO.File.Exists(newname))
                        System.IO.File.Delete(newname);

                    System.IO.File.Move(gTPDFVIName[i], newname);
                }

            }
            //* Image
            if (bGenerateImage)
            {

                // The image name is read from slot 0.
                basestr = Path.GetDirectoryName(gTPDFBGIName[0]) + "\\BA Images";
                fileName = Path.GetFileName(gTPDFBGIName[0]);

                if (!Directory.Exists(basestr))
                {
                    Directory.CreateDirectory(basestr);
                }
                newname =basestr +"\\"+ fileName;
                // Cuts ".tif" and appends tags ending in ".tif". w.ToString() uses the current
                // culture, so 21.5 becomes "21,5" under cultures with a comma decimal separator.
                newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gsPointType[3] + "S" + SID + "O" + OID + "B" + BID
                        + "P"
                        + (SP + i).ToString("000")
                        + gsPointDPI[3]
                        + "W" + w.ToString()
                        + "H" + h.ToString()
                        + ")" + ".tif";

                // Deletes any earlier target before moving, for the same File.Move rule.
                if (System.IO.File.Exists(gTPDFBGIName[0]))
                {
                    if (System.IO.File.Exists(newname))
                        System.IO.File.Delete(newname);

                    System.IO.File.Move(gTPDFBGIName[0], newname);
                }
            }

            return "";
        }
        /// <summary>
        /// Moves background-with-vector and vector files for pages 0 to gPageNum − 1 in place,
        /// within the same folder. Each name is tagged with gPointType, gsSize, BID and the page
        /// ID.
        /// </summary>
        private void RenamePeldetorPDF(int SP, string BID)
        {
            int i = 0;
            for (i = 0; i < gPageNum; i++)
            {
                string newname;

                // The cut length depends on how many digits the index suffix added during
                // generation has.
                if (i == 0)
                {
                    // For page 0, with BID "05" and SP 20: "C:\doc\book_.pdf" becomes
                    // "C:\doc\book_0(Tmx" + gPointType + gsSize + "B05P020).pdf".
                    newname = gTPDFName[i].Substring(0, gTPDFName[i].Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    // Missing temporary files are skipped; an existing target is deleted first
                    // because File.Move refuses to overwrite.
                    if (System.IO.File.Exists(gTPDFName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFName[i], newname);
                    }

                    newname = gTPDFVIName[i].Substring(0, gTPDFVIName[i].Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    if (System.IO.File.Exists(gTPDFVIName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFVIName[i], newname);
                    }
                }
                else if (i < 10)
                {
                    // Indexes 1–9 cut six characters, the "_3.pdf" suffix, then append the index:
                    // "book__3.pdf" becomes "book_3(Tmx…P023).pdf" for SP 20.
                    newname = gTPDFName[i].Substring(0, gTPDFName[i].Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    if (System.IO.File.Exists(gTPDFName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFName[i], newname);
                    }

                    newname = gTPDFVIName[i].Substring(0, gTPDFVIName[i].Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    if (System.IO.File.Exists(gTPDFVIName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFVIName[i], newname);
                    }
                }
                else if (i < 100)
                {
                    // Indexes 10–99 cut seven characters, as in "_12.pdf".
                    newname = gTPDFName[i].Substring(0, gTPDFName[i].Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    if (System.IO.File.Exists(gTPDFName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFName[i], newname);
                    }

                    newname = gTPDFVIName[i].Substring(0, gTPDFVIName[i].Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    if (System.IO.File.Exists(gTPDFVIName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFVIName[i], newname);
                    }
                }
                else
                {
                    // Indexes of 100 and above cut eight characters. The name arrays hold 256
                    // slots, so indexes never exceed three digits.
                    newname = gTPDFName[i].Substring(0, gTPDFName[i].Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    if (System.IO.File.Exists(gTPDFName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFName[i], newname);
                    }

                    newname = gTPDFVIName[i].Substring(0, gTPDFVIName[i].Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                    if (System.IO.File.Exists(gTPDFVIName[i]))
                    {
                        if (System.IO.File.Exists(newname))
                            System.IO.File.Delete(newname);

                        System.IO.File.Move(gTPDFVIName[i], newname);
                    }
                }
            }
        }
        /// <summary>
        /// Same renaming as the two-argument overload, but each kind goes to its own subfolder ("Bg
        /// with Vector Images", "Vector Images", "Bg without Vector Images"), and only requested
        /// kinds are moved.
        /// </summary>
        private void RenamePeldetorPDF(int SP, string BID, bool bGenerateBGWithVImage, bool bGenerateVImage, bool bGenerateBGWithoutVImage)
        {
            string newname;
            string basestr;
            string fileName;
            int i = 0;
            // Walks every page of the PDF, as counted by GetPDFPageNumber.
            for (i = 0; i < gPageNum; i++)
            {
                //* Background Image with Vector Image

                if (i == 0)
                {
                    if (bGenerateBGWithVImage)
                    {
                        // The folder path ends with a backslash, so the file name is appended
                        // directly.
                        basestr = Path.GetDirectoryName(gTPDFName[i]) + @"\Bg with Vector Images\";

                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        // For page 0 with BID "05" and SP 20 the result is "C:\doc\Bg with Vector
                        // Images\book_0(Tmx" + gPointType + gsSize + "B05P020).pdf".
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        // Deletes any older target before moving, since File.Move does not
                        // overwrite.
                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) + @"\Vector Images\";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        // Background-without-vector names were recorded by pass two.
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) + @"\Bg without Vector Images\";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }
                }
                else if (i < 10)
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) + @"\Bg with Vector Images\";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        // Index 4: "book__4.pdf" loses six characters, "_4.pdf", before the index
                        // and tags are appended.
                        newname = newname.Substring(0, newname.Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) + @"\Vector Images\";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) + @"\Bg without Vector Images\";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }
                }
                else if (i < 100)
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) + @"\Bg with Vector Images\";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        // Index 25: "book__25.pdf" loses seven characters.
                        newname = newname.Substring(0, newname.Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) + @"\Vector Images\";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) + @"\Bg without Vector Images\";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }
                }
                else
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) + @"\Bg with Vector Images\";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        // Index 130: "book__130.pdf" loses eight characters.
                        newname = newname.Substring(0, newname.Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) + @"\Vector Images\";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) + @"\Bg without Vector Images\";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a fourth kind, background image ("Bg with Images"), to the three subfolder moves.
        /// Here folder paths carry no trailing backslash, so "\\" is inserted before the file name.
        /// </summary>
        private void RenamePeldetorPDF(int SP, string BID, bool bGenerateBGWithVImage, bool bGenerateVImage, bool bGenerateBGWithoutVImage, bool bGenerateBGWithImage)
        {
            string newname;
            string basestr;
            string fileName;
            int i = 0;
            for (i = 0; i < gPageNum; i++)
            {
                //* Background Image with Vector Image

                if (i == 0)
                {
                    if (bGenerateBGWithVImage)
                    {

                        // With "C:\doc\book_.pdf" the folder is "C:\doc\Bg with Vector Images".
                        basestr = Path.GetDirectoryName(gTPDFName[i]) + @"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr +"\\"+ fileName;
                        // Page 0 gets "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + SP padded
                        // to three digits + ").pdf".
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) + @"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr+"\\" + fileName;
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) + @"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr + "\\" + fileName;
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        // Background-image names come from gTPDFBGIName, recorded by pass one.
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i]) + @"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
                else if (i < 10)
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) +@"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr + "\\" + fileName;
                        // Indexes 1–9 cut the six-character "_N.pdf" suffix before appending the
                        // index.
                        newname = newname.Substring(0, newname.Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) +@"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr + "\\" + fileName;
                        newname = newname.Substring(0, newname.Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) +@"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i]) + @"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        // Same six-character cut for the background-image file.
                        newname = newname.Substring(0, newname.Length - 6) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
                else if (i < 100)
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) +@"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) +@"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) +@"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr + "\\" + fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i]) +@"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!System.IO.Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
                else
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) +@"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) +@"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) +@"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i]) +@"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "(Tmx" + gPointType + gsSize + "B" + BID + "P" + (SP + i).ToString("000") + ").pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moves up to four kinds per page into subfolders. Names are tagged with each kind's
        /// gsPointType slot, the SID, OID and BID text, the page ID and the kind's gsPointDPI slot.
        /// </summary>
        private void RenamePeldetorPDF_OID4(int SP, string SID, string OID, string BID, bool bGenerateBGWithVImage, bool bGenerateVImage, bool bGenerateBGWithoutVImage, bool bGenerateBGWithImage)
        {
            string newname;
            string basestr;
            string fileName;
            int i = 0;
            // Loops over gPageNum from the last page count read.
            for (i = 0; i < gPageNum; i++)
            {
                //* Background Image with Vector Image

                if (i == 0)
                {
                    if (bGenerateBGWithVImage)
                    {

                        // The folder sits beside the temporary file, for example "C:\doc\Bg with
                        // Vector Images".
                        basestr = Path.GetDirectoryName(gTPDFName[i]) + @"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +  "\\" + fileName;

                        // Writes the folder, file name and target to standard output before the
                        // name is finished.
                        Console.WriteLine("str2:" + basestr);
                        Console.WriteLine("fileName:" + fileName);
                        Console.WriteLine("Str4:" + newname);
                        // For page 0 with slot tags "2" and "D600", SID "1", OID "018", BID "0005"
                        // and SP 20: "book_.pdf" becomes "book_0(Tmx2S10018B0005P020D600).pdf".
                        // The "0" between SID and OID is a literal.
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gsPointType[0] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000") +
                                   gsPointDPI[0] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) + @"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr + "\\"+  fileName;
                        // Vector-only uses slot 1 tags.
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gsPointType[1] +  "S" + SID + "0" + OID + "B" + BID +  "P" + (SP + i).ToString("000")
                                       + gsPointDPI[1] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) +@"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname = basestr + "\\" + fileName;
                        // Background-without-vector uses slot 2 tags.
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gsPointType[2] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                         + gsPointDPI[2] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i]) +@"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +  "\\" +  fileName;
                        // Background image uses slot 3 tags.
                        newname = newname.Substring(0, newname.Length - 4) + "0(Tmx" + gsPointType[3] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                    +gsPointDPI[3] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
                else if (i < 10)
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) +@"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        // Indexes 1–9 cut six characters, then append the index and the text
                        // "0(Tmx…". Index 3 turns "book__3.pdf" into
                        // "book_30(Tmx2S10018B0005P023D600).pdf".
                        newname = newname.Substring(0, newname.Length - 6) + i + "0(Tmx" + gsPointType[0] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000") 
                                            +gsPointDPI[0] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) +@"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 6) + i + "0(Tmx" + gsPointType[1] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                         +gsPointDPI[1] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) +@"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 6) + i + "0(Tmx" + gsPointType[2] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                        +gsPointDPI[2] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i]) +@"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 6) + i + "0(Tmx" + gsPointType[3] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000") 
                                            +gsPointDPI[3] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
                else if (i < 100)
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) +@"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);
                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        // Indexes 10–99 cut seven characters before the same appended text.
                        newname = newname.Substring(0, newname.Length - 7) + i + "0(Tmx" + gsPointType[0] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                         +gsPointDPI[0] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) +@"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "0(Tmx" + gsPointType[1] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                        +gsPointDPI[1] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) +@"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr + "\\" + fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "0(Tmx" + gsPointType[2] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                         +gsPointDPI[2] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i])  +@"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 7) + i + "0(Tmx" + gsPointType[3] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000") 
                                                +gsPointDPI[3] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
                else
                {
                    if (bGenerateBGWithVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFName[i]) +@"\Bg with Vector Images";
                        fileName = Path.GetFileName(gTPDFName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        // Indexes of 100 and above cut eight characters.
                        newname = newname.Substring(0, newname.Length - 8) + i + "0(Tmx" + gsPointType[0] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                   +gsPointDPI[0] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFName[i], newname);
                        }
                    }
                    if (bGenerateVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFVIName[i]) +@"\Vector Images";
                        fileName = Path.GetFileName(gTPDFVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "0(Tmx" + gsPointType[1] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                    +gsPointDPI[1] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFVIName[i], newname);
                        }
                    }


                    //* Background Image without Vector Image
                    if (bGenerateBGWithoutVImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFWOVIName[i]) +@"\Bg without Vector Images";
                        fileName = Path.GetFileName(gTPDFWOVIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr +"\\"+ fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "0(Tmx" + gsPointType[2] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000")
                                       +gsPointDPI[2] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFWOVIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFWOVIName[i], newname);
                        }
                    }

                    //* Background Image with Image
                    if (bGenerateBGWithImage)
                    {
                        basestr = Path.GetDirectoryName(gTPDFBGIName[i]) +@"\Bg with Images";
                        fileName = Path.GetFileName(gTPDFBGIName[i]);

                        if (!Directory.Exists(basestr))//检查是否存在路径
                        {
                            Directory.CreateDirectory(basestr);//不存在则创建路径
                        }
                        newname =basestr + "\\" + fileName;
                        newname = newname.Substring(0, newname.Length - 8) + i + "0(Tmx" + gsPointType[3] + "S" + SID + "0" + OID + "B" + BID + "P" + (SP + i).ToString("000") 
                                       +gsPointDPI[3] + ")" + ".pdf";

                        if (System.IO.File.Exists(gTPDFBGIName[i]))
                        {
                            if (System.IO.File.Exists(newname))
                                System.IO.File.Delete(newname);

                            System.IO.File.Move(gTPDFBGIName[i], newname);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Passes the generator's Initialize result straight through; the matching teardown is
        /// PeldetorUninitialize.
        /// </summary>
        public bool PeldetorInitialize()
        {
            return oidPIGenerator.Initialize();
        }
        #endregion

        #region PeldetorKeyCheck
        /// <summary>
        /// Checks a non-OID4 key of the form "&lt;fields&gt;;&lt;check&gt;". The fields are
        /// comma-separated (size, BID, page range, expiry). On success it stores them and returns
        /// "0"; otherwise it returns a "1" message.
        /// </summary>
        public string PeldetorKeyCheck(string sKey)
        {
            string[] sKeyInfo;

            // Cleared first, so any failing return leaves it false.
            gbKeyValidate = false;
            //SID:BID:PageID1-PageID2-Time

            sKeyInfo = sKey.Split(';');   //sKeyInfo[0] key text; sKeyInfo[1] encoded check string

            // The check part must equal DecodeLicense_PeldetorKey of the field text. A key without
            // ';' throws IndexOutOfRangeException here.
            if (DecodeLicense_PeldetorKey(sKeyInfo[0]) != sKeyInfo[1])
            {
                return "1Key is not correct, it should be modified !";
            }

            // Splits only the field text, which must hold at least four fields.
            sKeyInfo = sKeyInfo[0].Split(',');

            if (sKeyInfo.Length < 4)
            {
                return "1 It might be Old key file format, please use new key file !";
            }
            // "0000" in positions 1–4 of the expiry field skips the date test; otherwise
            // CheckExpirationValidate receives the whole field.
            if ((sKeyInfo[3].Substring(1, 4) != "0000") && !CheckExpirationValidate(sKeyInfo[3]))
                return "1Key is expired !";

            // A BID field starting with "O" is rejected in this overload.
            if (sKeyInfo[1].Substring(0, 1) == "O")
            {
                return "1Element Key has not supported yet !";
            }

            // The whole first field is kept as is.
            gsSize = sKeyInfo[0];
            // Two characters after the BID field's first one, so "x05" gives "05".
            gsBID = sKeyInfo[1].Substring(1, 2);
            // The page range is read at fixed positions: "x001-255" gives "001" and "255".
            // Characters 0 and 4 are skipped.
            gsPID1 = sKeyInfo[2].Substring(1, 3);
            gsPID2 = sKeyInfo[2].Substring(5, 3);
            // Expiry is stored without its leading character.
            gsExpiration = sKeyInfo[3].Substring(1, sKeyInfo[3].Length - 1);

            // BID "05" gives 1280; the Generate methods overwrite it before coding.
            gTotalPageID = int.Parse(gsBID) * 256;

            gbKeyValidate = true;

            return "0";
        }
        /// <summary>
        /// Key check that can accept element keys
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="type">0 rejects element keys</param>
        /// <returns></returns>
        public string PeldetorKeyCheck(string sKey, int type)
        {
            // Same steps as the one-argument check, except the "O" rejection applies only when
            // type is 0; any other type accepts such keys.
            string[] sKeyInfo;

            gbKeyValidate = false;
            //SID:BID:PageID1-PageID2-Time

            sKeyInfo = sKey.Split(';');

            // Same check-string comparison.
            if (DecodeLicense_PeldetorKey(sKeyInfo[0]) != sKeyInfo[1])
            {
                return "1Key is not correct, it should be modified !";
            }


            sKeyInfo = sKeyInfo[0].Split(',');

            // Requires at least four comma fields.
            if (sKeyInfo.Length < 4)
            {
                return "1Old key file format, please use new key file !";
            }

            // Same expiry rule: "0000" after the leading character disables the date test.
            if ((sKeyInfo[3].Substring(1, 4) != "0000") && !CheckExpirationValidate(sKeyInfo[3]))
                return "1Key is expired !";

            if ((sKeyInfo[1].Substring(0, 1) == "O") && (type == 0))
            {
                return "1Element Key has not supported yet !";
            }

            // Stores the same fields at the same positions as the one-argument check.
            gsSize = sKeyInfo[0];
            gsBID = sKeyInfo[1].Substring(1, 2);
            gsPID1 = sKeyInfo[2].Substring(1, 3);
            gsPID2 = sKeyInfo[2].Substring(5, 3);
            gsExpiration = sKeyInfo[3].Substring(1, sKeyInfo[3].Length - 1);

            gTotalPageID = int.Parse(gsBID) * 256;    

            gbKeyValidate = true;

            return "0";
        }

        /// <summary>
        /// Key check for OID4 keys
        /// </summary>
        /// <param name="sKey">input key</param>
        /// <returns></returns>
        public string PeldetorKeyCheck_OID4(string sKey)
        {
            // Checks an OID4 key whose field text has at least five fields: SID, OID, BID, page
            // range and expiry. It stores text and integer forms of each field the generator
            // needs.
            string[] sKeyInfo;

            // Cleared first; only the full success path sets it true.
            gbKeyValidate = false;
            //SID: OID : BID : PageID1-PageID2-Time

            sKeyInfo = sKey.Split(';');   //sKeyInfo[0] key text; sKeyInfo[1] encoded check string

            // The part after ';' must equal the computed check string, otherwise the key is
            // refused before any field is read.
            if (DecodeLicense_PeldetorKey(sKeyInfo[0]) != sKeyInfo[1])
            {
                return "1Key is not correct, it should be modified !";
            }

            // The field text is split on commas.
            sKeyInfo = sKeyInfo[0].Split(',');

            // Fewer than five fields is reported as an older key format.
            if (sKeyInfo.Length < 5)
            {
                return "1 It might be old key file format, please use OID4 key file !";
            }

            // "0000" in positions 1–4 of the fifth field means no expiry test.
            if (sKeyInfo[4].Substring(1, 4) != "0000")
            {
                if (!CheckExpirationValidate(sKeyInfo[4]))
                    return "1Key is expired !";
            }

            // Each field's first character is skipped. SID is one character, OID three, BID four,
            // and the range "xNNN?NNN" gives two three-character bounds.
            gsSID = sKeyInfo[0].Substring(1, 1);
            gsOID = sKeyInfo[1].Substring(1, 3);
            gsBID = sKeyInfo[2].Substring(1, 4);
            gsPID1 = sKeyInfo[3].Substring(1, 3);
            gsPID2 = sKeyInfo[3].Substring(5, 3);
            // int.Parse throws FormatException when any cut text is not a number, so a malformed
            // field fails by exception rather than by a "1" message.
            gSID = int.Parse(gsSID);
            gOID = int.Parse(gsOID);
            gBID = int.Parse(gsBID);
            gPID1 = int.Parse(gsPID1);
            gPID2 = int.Parse(gsPID2);
            gsExpiration = sKeyInfo[4].Substring(1, sKeyInfo[4].Length - 1);

            // BID 5 gives 1280; the Generate methods overwrite it with StartPageID.
            gTotalPageID = int.Parse(gsBID) * 256;

            gbKeyValidate = true;

            return "0";
        }


        /// <summary>
        /// OID4 check with a mode: type 0 also rejects OID fields starting with "O". Type 99
        /// validates the check string, field count and expiry without storing anything and returns
        /// "0" with gbKeyValidate still false.
        /// </summary>
        public string PeldetorKeyCheck_OID4(string sKey, int type)
        {
            string[] sKeyInfo;

            // Cleared on entry, like the other checks.
            gbKeyValidate = false;
            //SID: OID : BID : PageID1-PageID2-Expired time
            sKeyInfo = sKey.Split(';');   //sKeyInfo[0] key text; sKeyInfo[1] encoded check string

            // Same check-string comparison as the one-argument OID4 check.
            if (DecodeLicense_PeldetorKey(sKeyInfo[0]) != sKeyInfo[1])
            {
                return "1Key is not correct, it should be modified !";
            }

            sKeyInfo = sKeyInfo[0].Split(',');

            // At least five comma fields are required.
            if (sKeyInfo.Length < 5)
            {
                return "1Old key file format, please use new key file !";
            }

            // Expiry is tested only when positions 1–4 of the fifth field are not "0000".
            if (sKeyInfo[4].Substring(1, 4) != "0000")
                if ((CheckExpirationValidate(sKeyInfo[4]) == false))
                    return "1Key is expired !";

            // The "O" rejection applies only when type is 0.
            if ((sKeyInfo[1].Substring(0, 1) == "O") && (type == 0))
            {
                return "1Element Key has not supported yet !";
            }

            // Type 99 skips all storage, so every field keeps the value from an earlier check.
            if (type != 99)
            {
                // Same fixed positions as the one-argument OID4 check.
                gsSID = sKeyInfo[0].Substring(1, 1);
                gsOID = sKeyInfo[1].Substring(1, 3);
                gsBID = sKeyInfo[2].Substring(1, 4);

                //Page ID set
                gsPID1 = sKeyInfo[3].Substring(1, 3);
                // Upper page bound from positions 5–7 of the range field.
                gsPID2 = sKeyInfo[3].Substring(5, 3);
                gSID = int.Parse(gsSID);
                gOID = int.Parse(gsOID);
                gBID = int.Parse(gsBID);
                gPID1 = int.Parse(gsPID1);
                gPID2 = int.Parse(gsPID2);
                //Expiration time
                gsExpiration = sKeyInfo[4].Substring(1, sKeyInfo[4].Length - 1);
                // Set only on the storing path.
                gbKeyValidate = true;
            }


            // Returned both after storing and on the type-99 path.
            return "0";

        }
        #endregion

        /// <summary>
        /// Passes teardown to the generator; pair it with an earlier PeldetorInitialize.
        /// </summary>
        public void PeldetorUninitialize()
        {
            oidPIGenerator.Uninitialize();
        }
        #endregion  
    }

    
}
