/*
 * Holds a printer's status text, port name and type as read-only strings set once by the
 * constructor; GetPrinterProperty builds one from WMI values, passing the driver name as the type.
 */
using System;
using System.Drawing.Printing;
using ESRI.ArcGIS.Carto;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// 打印机属性
    /// </summary>
    public class PrinterProperty
    {
        private string m_PrinterStatus = "未知状态";
        /// <summary>
        /// 打印机状态
        /// </summary>
        public string PrinterStatus
        {
            get { return m_PrinterStatus; }
        }
        
        private string m_PortName = "";
        /// <summary>
        /// 端口
        /// </summary>
        public string PortName
        {
            get { return m_PortName; }
        }

        private string m_Type = "";
        /// <summary>
        /// 打印机类型
        /// </summary>
        public string Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// The constructor overwrites all three initial values, even with null, so the default
        /// status text survives only if it is passed in.
        /// </summary>
        public PrinterProperty(string printerStatus, string portName, string type)
        {
            m_PrinterStatus = printerStatus;
            m_PortName = portName;
            m_Type = type;
        }
    }
}
