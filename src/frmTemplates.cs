/*
 * Lets the user pick an .mxt layout template from a folder and reports the chosen file's full
 * path. On load the folder is built from the LayoutTemplatePath setting, or Templates by default,
 * under the startup directory, and the list is filled. Ticking the check box refills the list with
 * or without subfolders. MxtFileName maps the list's selected index back to a path kept in a
 * parallel list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Alvono.Core.Function;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// 选择版面模板(*.mxt)
    /// </summary>
    public partial class frmTemplates : DevExpress.XtraEditors.XtraForm
    {
        #region 类成员

        /// <summary>
        /// 模板文件夹
        /// </summary>
        private string m_TemplatePath;
        /// <summary>
        /// 查找方式
        /// </summary>
        private SearchMode m_SearchMode = SearchMode.OnlyInMainFolder;
        /// <summary>
        /// 列表中模板的完整路径
        /// </summary>
        private List<string> m_MxtFiles = new List<string>();
        #endregion

        public frmTemplates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选模板的完整路径，未选择时为空串
        /// </summary>
        public string MxtFileName
        {
            get
            {
                int index = this.listBoxTemplates.SelectedIndex;
                // m_MxtFiles and the list items are filled together in LoadTemplates, so a list
                // index is also an index into m_MxtFiles. With nothing selected, SelectedIndex is
                // -1 and the result is an empty string.
                return index < 0 ? "" : m_MxtFiles[index];
            }
        }

        private void frmTemplates_Load(object sender, EventArgs e)
        {
            //模板文件夹：配置项 LayoutTemplatePath，否则为程序目录下的 Templates
            string path = AppConfigHelper.GetSettings("LayoutTemplatePath");
            if (string.IsNullOrEmpty(path))
                path = "Templates";
            // Path.Combine returns the second part unchanged when it is rooted, so an absolute
            // setting is used as it is.
            m_TemplatePath = Path.Combine(Application.StartupPath, path);
            this.lblFolder.Text = m_TemplatePath;
            LoadTemplates();
        }

        /// <summary>
        /// 按查找方式列出模板
        /// </summary>
        private void LoadTemplates()
        {
            // Both lists are cleared together to keep their indexes aligned. A missing folder
            // leaves both empty.
            this.listBoxTemplates.Items.Clear();
            m_MxtFiles.Clear();
            if (!Directory.Exists(m_TemplatePath))
                return;
            SearchOption option = m_SearchMode == SearchMode.InAllSubFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string file in Directory.GetFiles(m_TemplatePath, "*.mxt", option))
            {
                m_MxtFiles.Add(file);
                // The item shows the path relative to the template folder: a file at the folder's
                // maps\a4.mxt is listed as maps\a4.mxt.
                this.listBoxTemplates.Items.Add(file.Substring(m_TemplatePath.Length).TrimStart(Path.DirectorySeparatorChar));
            }
        }

        private void chkSubFolder_CheckedChanged(object sender, EventArgs e)
        {
            m_SearchMode = this.chkSubFolder.Checked ? SearchMode.InAllSubFolder : SearchMode.OnlyInMainFolder;
            // The list is refilled at once, so an earlier selection is lost.
            LoadTemplates();
        }
    }
}
