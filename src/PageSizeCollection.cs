/*
 * Keeps an ordered list of named layout page sizes, each tagged with its ArcGIS page form id. The
 * constructor seeds thirteen entries: six US sizes, A5 through A0, and a custom entry. Names act
 * as keys: adding a name already present is ignored, and lookups return the first entry matching a
 * name or form id.
 */
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// 纸张大小的集合
    /// </summary>
    public class PageSizeCollection
    {
        private IList<PageSize> m_PageSizeList = new List<PageSize>();
        public PageSizeCollection()
        {
            PageSize paper = new PageSize("Letter", 21.59, 27.94, (int)esriPageFormID.esriPageFormLetter);
            m_PageSizeList.Add(paper);

            paper = new PageSize("Legal", 21.59, 35.56, (int)esriPageFormID.esriPageFormLegal);
            m_PageSizeList.Add(paper);

            paper = new PageSize("Tabloid", 27.94, 43.18, (int)esriPageFormID.esriPageFormTabloid);
            m_PageSizeList.Add(paper);

            paper = new PageSize("ANSI C", 43.18, 55.88, (int)esriPageFormID.esriPageFormC);
            m_PageSizeList.Add(paper);

            paper = new PageSize("ANSI D", 55.88, 86.36, (int)esriPageFormID.esriPageFormD);
            m_PageSizeList.Add(paper);

            paper = new PageSize("ANSI E", 86.36, 111.76, (int)esriPageFormID.esriPageFormE);
            m_PageSizeList.Add(paper);
            //下面是ISO-A标准
            paper = new PageSize("A5", 14.8, 21.0, (int)esriPageFormID.esriPageFormA5);
            m_PageSizeList.Add(paper);

            paper = new PageSize("A4", 21.0, 29.7, (int)esriPageFormID.esriPageFormA4);
            m_PageSizeList.Add(paper);

            paper = new PageSize("A3", 29.7, 42.0, (int)esriPageFormID.esriPageFormA3);
            m_PageSizeList.Add(paper);

            paper = new PageSize("A2", 42.0, 59.4, (int)esriPageFormID.esriPageFormA2);
            m_PageSizeList.Add(paper);

            paper = new PageSize("A1", 59.4, 84.1, (int)esriPageFormID.esriPageFormA1);
            m_PageSizeList.Add(paper);

            paper = new PageSize("A0", 84.1, 118.88, (int)esriPageFormID.esriPageFormA0);
            m_PageSizeList.Add(paper);

            // The custom entry reuses the A4 figures as starting values and carries
            // esriPageFormCUSTOM, so looking up that form id returns it.
            paper = new PageSize("自定义大小", 21.0, 29.7, (int)esriPageFormID.esriPageFormCUSTOM);
            m_PageSizeList.Add(paper);
        }

        /// <summary>
        /// Names are compared exactly and case-sensitively, so "a4" does not find "A4".
        /// </summary>
        public bool IsPageSizeExist(string name)
        {
            for (int i = 0; i < m_PageSizeList.Count; i++)
            {
                //名称相同，说明改纸张规格已经存在
                if (name == m_PageSizeList[i].Name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Null is ignored, and an existing name keeps its first entry, so the seeded sizes cannot
        /// be replaced through this method.
        /// </summary>
        public void AddPageSize(PageSize pageSize)
        {
            if (pageSize != null)
            {
                if (!IsPageSizeExist(pageSize.Name))
                    m_PageSizeList.Add(pageSize);
            }
        }

        public PageSize GetPageSizeByName(string name)
        {
            for (int i = 0; i < m_PageSizeList.Count; i++)
            {
                //根据名称比较
                if (name == m_PageSizeList[i].Name)
                    return m_PageSizeList[i];
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry whose form id equals the argument, scanning in insertion order,
        /// or null when none does.
        /// </summary>
        public PageSize GetPageSizeByFormID(int pageFormID)
        {            
            for (int i = 0; i < m_PageSizeList.Count; i++)
            {
                //根据FormID比较
                if (pageFormID == m_PageSizeList[i].PageFormID)
                    return m_PageSizeList[i];
            }
            return null;
        }

        /// <summary>
        /// 页面列表数
        /// </summary>
        public int PageSizeCount
        {
            get { return m_PageSizeList.Count; }
        }

        /// <summary>
        /// Valid indexes run from 0 to PageSizeCount - 1 in insertion order; outside that range the
        /// list indexer throws.
        /// </summary>
        public PageSize GetPageSizeByIndex(int index)
        {
            return m_PageSizeList[index];
        }
    }
}
