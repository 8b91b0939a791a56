// Stand-in for the Alvono GIS platform (Alvono.GIS.Framework, Alvono.Framework, Alvono.Core.Function,
// Alvono.Core.Control, AlvoNo.Framework), the host program that loads this plug-in and can't be had here:
// the bases, the application and the helpers with the members that the plug-in calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alvono.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.SystemUI;

namespace Alvono.GIS.Framework
{
    public abstract class AlvonoCommand
    {
        protected string m_category, m_caption, m_message, m_toolTip, m_name;
        protected Bitmap m_bitmap;
        protected bool m_enabled = true;

        public string Caption { get { return m_caption; } }
        public virtual bool Enabled { get { return m_enabled; } }
        public abstract void OnCreate(object hook);
        public abstract void OnClick();
    }

    public abstract class AlvonoTool : AlvonoCommand
    {
        protected Cursor m_cursor;

        public Cursor Cursor { get { return m_cursor; } }
        public virtual void OnMouseDown(int Button, int Shift, int X, int Y) { }
        public virtual void OnMouseMove(int Button, int Shift, int X, int Y) { }
        public virtual void OnMouseUp(int Button, int Shift, int X, int Y) { }
        public virtual void Refresh(int hDC) { }
        public virtual bool Deactivate() { return true; }
    }

    public delegate void OnMapDocumentChangedEventHandler(string sMapDocument);

    public interface IGISApplicationEvents
    {
        event OnMapDocumentChangedEventHandler OnMapDocumentChangedEvent;
    }

    public class GISFramework
    {
        public object Hook { get; set; }
    }

    /// <summary>The application that the platform hands to each command: its page layout control, a map
    /// view and a layout view, the current tool, the operation stack and the status line.</summary>
    public class GISApplication : IGISApplicationEvents
    {
        string m_MapDocument;

        public GISApplication()
        {
            Framework = new GISFramework { Hook = PageLayoutControl };
            IsLayoutView = true;
        }

        public event OnMapDocumentChangedEventHandler OnMapDocumentChangedEvent;
        public PageLayoutControlClass PageLayoutControl { get; } = new PageLayoutControlClass();
        public GISFramework Framework { get; private set; }
        public IOperationStack OperationStack { get; } = new ControlsOperationStackClass();
        public bool IsLayoutView { get; set; }
        public IGISCommand CurrentTool { get; set; }
        public string StatusInfo { get; private set; }

        public IActiveView ActiveView
        {
            get { return IsLayoutView ? PageLayoutControl.ActiveView : (IActiveView)PageLayoutControl.ActiveView.FocusMap; }
        }

        public string MapDocument
        {
            get { return m_MapDocument; }
            set
            {
                m_MapDocument = value;
                if (OnMapDocumentChangedEvent != null) OnMapDocumentChangedEvent(value);
            }
        }

        public void DisplayStatusInfo(string info) { StatusInfo = info; }

        /// <summary>Creates the command whose ProgId is the name, from the loaded assemblies, or null.</summary>
        public virtual object CreateCommandByName(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (Type type in types)
                {
                    var progId = type == null ? null : (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                    if (progId != null && progId.Value == name)
                        return Activator.CreateInstance(type);
                }
            }
            return null;
        }

        public virtual void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public interface IHookHelperEx
    {
        object Hook { get; set; }
        IActiveView ActiveView { get; }
        IPageLayout PageLayout { get; }
        GISApplication Application { get; }
        IOperationStack OperationStack { get; }
        void DisplayStatusInfo(string info);
    }

    public class HookHelperExClass : IHookHelperEx
    {
        public object Hook { get; set; }
        public GISApplication Application { get { return Hook as GISApplication; } }
        public IActiveView ActiveView { get { return Application.ActiveView; } }
        public IPageLayout PageLayout { get { return Application.PageLayoutControl.PageLayout; } }
        public IOperationStack OperationStack { get { return Application.OperationStack; } }
        public void DisplayStatusInfo(string info) { Application.DisplayStatusInfo(info); }
    }
}

namespace Alvono.Framework
{
    using Alvono.GIS.Framework;

    [AttributeUsage(AttributeTargets.Class)]
    public class AlvonoGuidAttribute : Attribute
    {
        public AlvonoGuidAttribute(string guid) { Guid = guid; }
        public string Guid { get; private set; }
    }

    /// <summary>A button of the platform's bars.</summary>
    public interface IBarButtonItem { }

    public interface IGISCommand
    {
        void OnCreate(object hook);
    }

    public class GISCommand : IGISCommand
    {
        protected string m_Name, m_Caption;
        protected GISApplication m_Application;
        protected GISApplication m_rootGISEditor;

        public string Caption { get { return m_Caption; } }
        public virtual int Visible { get { return 1; } }

        public virtual void OnCreate(object hook)
        {
            m_Application = hook as GISApplication;
            m_rootGISEditor = m_Application;
        }

        public virtual void Click() { }
    }

    public class GISToolBar { }

    public static class AppCore
    {
        /// <summary>The platform's string table; a key it doesn't hold stands for itself.</summary>
        public static readonly Dictionary<string, string> ResourceStrings = new Dictionary<string, string>();

        public static string GetResourceString(string key)
        {
            string text;
            return ResourceStrings.TryGetValue(key, out text) ? text : key;
        }
    }
}

namespace Alvono.Core.Function
{
    public static class AppConfigHelper
    {
        /// <summary>The application's appSettings value, or null.</summary>
        public static string GetSettings(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}

namespace Alvono.Core.Control
{
    /// <summary>A header line across the form.</summary>
    public class HeaderLabel : System.Windows.Forms.Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var pen = new Pen(ForeColor))
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
        }
    }
}

namespace AlvoNo.Framework
{
    public static class PrinterAPI
    {
        /// <summary>Whether the printer has a paper of that name.</summary>
        public static bool FormInPrinter(string printerName, string formName)
        {
            foreach (PaperSize p in new PrinterSettings { PrinterName = printerName }.PaperSizes)
                if (p.PaperName == formName) return true;
            return false;
        }

        /// <summary>The Windows forms database doesn't exist here: no effect.</summary>
        public static void AddCustomPaperSize(string printerName, string paperName, float width, float height) { }
        public static void DeleteCustomPaperSize(string printerName, string paperName) { }
    }
}
