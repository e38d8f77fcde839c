/*
 * Static state shared by the generate dialog and its callers: four output flags, a confirmation
 * flag, and four-slot type and DPI code arrays.
 */
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace TelraNo
{
    class GlobalClass
    {
        #region Global Variable(Structure)

        public static bool gbGenerateBGWithVImage = false;
        public static bool gbGenerateVImage = false;
        public static bool gbGenerateBGWithoutVImage = false;
        public static bool gbGenerateBGWithImage = false;

        public static bool gbGenPageSet = false;

        public static int[] gPointType = new int[4];
        public static int[] gPointDPI = new int[4];

        #endregion

        public GlobalClass()
        {

        }
    }
}
