/*
 * Describes one paper size in centimetres, inches, millimetres and points, plus a name and form
 * id. One constructor starts from a System.Drawing PaperSize in hundredths of an inch and keeps
 * that PaperSize. Another starts from centimetres. Both derive the other units through the ArcGIS
 * unit converter and round every value to two decimals. A third constructor takes all values as
 * given. PrinterPaperSource wraps a PaperSource so it shows by its source name.
 */
using System;
using System.Drawing.Printing;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// 打印机的纸张大小
    /// </summary>
    public class PrinterPaperSize
    {
        #region 构造函数
        /// <summary>
        /// 默认纸张类型
        /// </summary>
        /// <param name="ps"></param>
        public PrinterPaperSize(PaperSize ps)
        {
            // PaperSize dimensions are hundredths of an inch: a width of 827 gives 8.27 in, which
            // converts to 21.01 cm, 210.06 mm and 595.44 pt.
            m_InchWidth = Math.Round(ps.Width / 100.0, 2);
            m_InchHeight = Math.Round(ps.Height / 100.0, 2);
            m_Name = ps.PaperName;
            // RawKind becomes the form id, so a size built this way carries the printer driver's
            // paper kind number.
            m_PaperFormID = ps.RawKind;
            m_PaperSize = ps;
            TransformUnitByInch();
        }
        /// <summary>
        /// 以公制构造纸张类型
        /// </summary>
        /// <param name="name"></param>
        /// <param name="centimeterWidth"></param>
        /// <param name="centimeterHeight"></param>
        /// <param name="paperFormID"></param>
        public PrinterPaperSize(string name, double centimeterWidth, double centimeterHeight, int paperFormID)
        {
            m_Name = name;
            m_CentimeterWidth = centimeterWidth;
            m_CentimeterHeight = centimeterHeight;
            m_PaperFormID = paperFormID;
            // Only this constructor and the PaperSize one derive the other units; PaperSize stays
            // null here.
            TransformUnitByCentimeter();
        }
        /// <summary>
        /// Stores each value exactly as passed, without converting or rounding, so the units agree
        /// only if the caller supplies consistent figures; PaperSize stays null.
        /// </summary>
        public PrinterPaperSize(string name, double centimeterWidth, double centimeterHeight, double inchWidth, double inchHeight, double millimeterWidth, double millimeterHeight, double pointWidth, double pointHeight, int paperFormID)
        {
            m_Name = name;
            m_CentimeterWidth = centimeterWidth;
            m_CentimeterHeight = centimeterHeight;

            m_InchWidth = inchWidth;
            m_InchHeight = inchHeight;

            m_MillimeterWidth = millimeterWidth;
            m_MillimeterHeight = millimeterHeight;

            m_PointWidth = pointWidth;
            m_PointHeight = pointHeight;

            m_PaperFormID = paperFormID;
        }
        //转化成英制单位
        private void TransformUnitByCentimeter()
        {
            // All conversions read the unrounded centimetre values, which are rounded only at the
            // end. For example, 21 x 29.7 cm gives 8.27 x 11.69 in, 210 x 297 mm and 595.28 x
            // 841.89 pt.
            IUnitConverter iUnitC = new UnitConverterClass();
            m_InchWidth = iUnitC.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters, esriUnits.esriInches);
            m_InchHeight = iUnitC.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriInches);

            m_MillimeterWidth = iUnitC.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters, esriUnits.esriMillimeters);
            m_MillimeterHeight = iUnitC.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriMillimeters);
            m_PointWidth = iUnitC.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters, esriUnits.esriPoints);
            m_PointHeight = iUnitC.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriPoints);
            m_InchWidth = Math.Round(m_InchWidth, 2);
            m_InchHeight = Math.Round(m_InchHeight, 2);

            m_MillimeterWidth = Math.Round(m_MillimeterWidth, 2);
            m_MillimeterHeight = Math.Round(m_MillimeterHeight, 2);

            m_PointWidth = Math.Round(m_PointWidth, 2);
            m_PointHeight = Math.Round(m_PointHeight, 2);
            //转化后的单位重新赋值给原始属性
            m_CentimeterWidth = Math.Round(m_CentimeterWidth, 2);
            m_CentimeterHeight = Math.Round(m_CentimeterHeight, 2);
        }
        //转化成公制单位
        private void TransformUnitByInch()
        {
            // Every conversion reads the inch values, which the PaperSize constructor has already
            // rounded to two decimals, so rounding them again here leaves them as they are.
            IUnitConverter iUnitC = new UnitConverterClass();
            m_CentimeterWidth = iUnitC.ConvertUnits(m_InchWidth, esriUnits.esriInches, esriUnits.esriCentimeters);
            m_CentimeterHeight = iUnitC.ConvertUnits(m_InchHeight, esriUnits.esriInches, esriUnits.esriCentimeters);

            m_PointWidth = iUnitC.ConvertUnits(m_InchWidth, esriUnits.esriInches, esriUnits.esriPoints);
            m_PointHeight = iUnitC.ConvertUnits(m_InchHeight, esriUnits.esriInches, esriUnits.esriPoints);

            m_MillimeterWidth = iUnitC.ConvertUnits(m_InchWidth, esriUnits.esriInches, esriUnits.esriMillimeters);
            m_MillimeterHeight = iUnitC.ConvertUnits(m_InchHeight, esriUnits.esriInches, esriUnits.esriMillimeters);

            m_InchWidth = Math.Round(m_InchWidth, 2);
            m_InchHeight = Math.Round(m_InchHeight, 2);

            m_MillimeterWidth = Math.Round(m_MillimeterWidth, 2);
            m_MillimeterHeight = Math.Round(m_MillimeterHeight, 2);

            m_PointWidth = Math.Round(m_PointWidth, 2);
            m_PointHeight = Math.Round(m_PointHeight, 2);
            //转化后的单位重新赋值给原始属性
            m_CentimeterWidth = Math.Round(m_CentimeterWidth, 2);
            m_CentimeterHeight = Math.Round(m_CentimeterHeight, 2);
        }
        #endregion
        #region 属性


        /// <summary>
        /// Source PaperSize, set only by the PaperSize constructor or the setter; it is null for
        /// sizes built from centimetres or explicit values.
        /// </summary>
        private System.Drawing.Printing.PaperSize m_PaperSize;
        public System.Drawing.Printing.PaperSize PaperSize
        {
            get { return m_PaperSize; }
            set { m_PaperSize = value; }
        }

        private string m_Name = "";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }

        private int m_PaperFormID = -1;
        /// <summary>
        /// Paper Form ID
        /// </summary>
        public int PaperFormID
        {
            get { return m_PaperFormID; }
            set { m_PaperFormID = value; }
        }

        private double m_CentimeterWidth;
        /// <summary>
        /// 纸张宽度（公制）
        /// </summary>
        public double CentimeterWidth
        {
            get { return m_CentimeterWidth; }
        }

        private double m_CentimeterHeight;
        /// <summary>
        /// 纸张高度（公制）
        /// </summary>
        public double CentimeterHeight
        {
            get { return m_CentimeterHeight; }
        }

        private double m_InchWidth;
        /// <summary>
        /// 纸张宽度（英制）
        /// </summary>
        public double InchWidth
        {
            get { return m_InchWidth; }
        }

        private double m_InchHeight;
        /// <summary>
        /// 纸张高度（英制）
        /// </summary>
        public double InchHeight
        {
            get { return m_InchHeight; }
        }

        private double m_MillimeterWidth;
        public double MillimeterWidth
        {
            get { return m_MillimeterWidth; }
        }

        private double m_MillimeterHeight;
        public double MillimeterHeight
        {
            get { return m_MillimeterHeight; }
        }

        private double m_PointWidth;
        public double PointWidth
        {
            get { return m_PointWidth; }
        }

        private double m_PointHeight;
        public double PointHeight
        {
            get { return m_PointHeight; }
        }

        /// <summary>
        /// Returns the name, so list controls and string formatting show the paper by name.
        /// </summary>
        public override string ToString()
        {
            return this.m_Name;
        }
        #endregion
    }

    /// <summary>
    /// Copies only SourceName and RawKind from the given source, and ToString returns the source
    /// name for display.
    /// </summary>
    public class PrinterPaperSource : PaperSource
    {
        public PrinterPaperSource(PaperSource ps)
        {
            SourceName = ps.SourceName;
            RawKind = ps.RawKind;
        }

        public override string ToString()
        {
            return SourceName;
        }
    }
}
