namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// 强类型资源类：Resource1.resx 中的图片。
    /// </summary>
    internal static class Resource1
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// 打印预览中的示例地图
        /// </summary>
        internal static System.Drawing.Bitmap PrintSampleImage
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PrintSampleImage"); }
        }
    }
}
