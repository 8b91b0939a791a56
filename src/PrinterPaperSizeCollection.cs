/*
 * Holds an ordered list of named printer paper sizes. The constructor seeds thirteen sizes given
 * in centimetres: A0 first, then the US sizes, then A1 to A5 and B5. PrinterPaperSize expands each
 * one into the other units. Names act as keys: adding a name already present is ignored, and
 * lookup returns the first match.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
   /// <summary>
   /// 打印机纸张大小的集合
   /// </summary>
    public class PrinterPaperSizeCollection
    {
        private IList<PrinterPaperSize> m_PrintPaperSizeList = new List<PrinterPaperSize>();

        public PrinterPaperSizeCollection()
        {
            // Each entry is built from centimetres, so its inch, millimetre and point values come
            // from the conversion in PrinterPaperSize; A0 at 84.1 x 118.9 cm gives 33.11 x 46.81
            // in.
            PrinterPaperSize paper = new PrinterPaperSize("A0", 84.1, 118.9, 0);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("Letter", 21.59, 27.94, 0);
            m_PrintPaperSizeList.Add(paper);


            paper = new PrinterPaperSize("Legal", 21.59, 35.56, 1);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("Tabloid", 27.94, 43.18, 2);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("ANSI C", 43.18, 55.88, 3);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("ANSI D", 55.88, 86.36, 4);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("ANSI E", 86.36, 111.76, 5);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("A1", 59.4, 84.1, 1);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("A2", 42d, 59.4, 2);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("A3", 29.7, 42d, 3);
            m_PrintPaperSizeList.Add(paper);


            paper = new PrinterPaperSize("A4", 21d, 29.7, 4);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("A5", 14.8, 21d, 5);
            m_PrintPaperSizeList.Add(paper);

            paper = new PrinterPaperSize("B5", 18.2, 25.7, 6);
            m_PrintPaperSizeList.Add(paper);
        }

        /// <summary>
        /// Names are compared exactly and case-sensitively; since every seeded name is non-null, a
        /// null argument finds nothing among them.
        /// </summary>
        public bool IsPrintPaperExist(string name)
        {
            for (int i = 0; i < m_PrintPaperSizeList.Count; i++)
            {
                //名称相同，说明改纸张规格已经存在
                if (name == m_PrintPaperSizeList[i].Name)
                    return true;
            }
            return false;
        }

        public bool IsPrintPaperExist(double centimeterWidth, double centimeterHeight)
        {
            return false;
        }

        /// <summary>
        /// Null and names already present are ignored, so the first entry under a name stays in
        /// place.
        /// </summary>
        public void AddPrintPaper(PrinterPaperSize paperSize)
        {
            if (paperSize != null)
            {
                if (!IsPrintPaperExist(paperSize.Name))
                    m_PrintPaperSizeList.Add(paperSize);
            }
        }

        /// <summary>
        /// Returns the first entry with exactly this name, scanning in insertion order, or null
        /// when none matches.
        /// </summary>
        public PrinterPaperSize GetPaperSizeByName(string name)
        {
            for (int i = 0; i < m_PrintPaperSizeList.Count; i++)
            {
                //名称相同，说明改纸张规格已经存在
                if (name == m_PrintPaperSizeList[i].Name)
                    return m_PrintPaperSizeList[i];
            }
            return null;
        }
    }
}
