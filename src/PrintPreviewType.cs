namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// The default value, zero, is enumPrintPreviewTypePageEffect, as members take implicit values.
    /// </summary>
    public enum PrintPreviewType
    {
        /// <summary>
        /// 版面浏览 逻辑方式打开
        /// </summary>
        enumPrintPreviewTypePageEffect,
        /// <summary>
        /// 版面浏览 打印方式打开
        /// </summary>
        enumPrintPreviewTypePrintEffect
    }
}
