/*
 * Printer states numbered one to eight; the default value zero matches no member.
 */
namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    enum PrinterStatus
    {
        暂停 = 1,
        未知 = 2, //状态无法确定
        准备就绪 = 3,
        正在打印 = 4, 
        预热 = 5,
        停止打印 = 6,
        打印中 = 7,
        离线 = 8,
    }
}
