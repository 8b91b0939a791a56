/*
 * Builds a window that creates one command object for each concrete type in the plug-in assembly
 * that has a public parameterless constructor and is an AlvonoCommand or GISCommand. Each command
 * is created against the one shared GISApplication and gets a toolbar button. Clicking a button
 * runs its command, and a tool also becomes the current tool, which then receives the layout
 * panel's mouse events in panel pixels. Resizing the panel hands its size to the layout control as
 * the device frame. On every idle pass the form rereads each command's state, the tool's cursor
 * and the layout's zoom, extent, page and printer into the status line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;
using Alvono.Framework;
using Alvono.GIS.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;

namespace LayoutDisplayHost
{
    /// <summary>
    /// A short host for the plug-in: the platform stand-in's application with one layer in its map, a button
    /// for every command and tool of the plug-in, the layout panel that forwards its mouse events to the
    /// current tool, a data/layout view switch and a status line.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var app = new GISApplication();
            app.PageLayoutControl.ActiveView.FocusMap.AddLayer("图层1");
            app.PageLayoutControl.ZoomToWholePage();
            Application.Run(new HostForm(app));
        }
    }

    class HostForm : Form
    {
        readonly GISApplication m_App;
        readonly ToolStrip m_ToolBar = new ToolStrip { LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly Panel m_LayoutPanel = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
        readonly StatusStrip m_StatusBar = new StatusStrip();
        readonly ToolStripStatusLabel m_Status = new ToolStripStatusLabel();
        /// <summary>
        /// Maps each toolbar button to the command it runs; the value is either an AlvonoCommand or
        /// a GISCommand, and Command_Click and UpdateState branch on which it is.
        /// </summary>
        readonly Dictionary<ToolStripButton, object> m_Commands = new Dictionary<ToolStripButton, object>();
        readonly ToolStripButton m_LayoutView = new ToolStripButton("布局视图") { CheckOnClick = true, Checked = true };
        /// <summary>
        /// Null until a tool's button is clicked; clicking a plain command's button leaves it
        /// unchanged.
        /// </summary>
        AlvonoTool m_CurrentTool;

        public HostForm(GISApplication app)
        {
            m_App = app;
            Text = "LayoutDisplayPluginLib";
            ClientSize = new Size(1000, 700);
            m_ToolBar.Items.Add(m_LayoutView);
            // The button starts checked, so the application is only switched once the user toggles
            // it.
            m_LayoutView.CheckedChanged += delegate { m_App.IsLayoutView = m_LayoutView.Checked; };
            m_ToolBar.Items.Add(new ToolStripSeparator());
            foreach (Type type in typeof(PanPageTool).Assembly.GetTypes())
            {
                // GetConstructor with no binding flags finds only a public parameterless
                // constructor, so types without one are skipped instead of making CreateInstance
                // throw.
                if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) continue;
                if (!typeof(AlvonoCommand).IsAssignableFrom(type) && !typeof(GISCommand).IsAssignableFrom(type)) continue;
                object command = Activator.CreateInstance(type);
                string caption;
                // Each command gets OnCreate with the shared application before its Caption is
                // read, and that caption becomes the button text.
                if (command is AlvonoCommand)
                {
                    ((AlvonoCommand)command).OnCreate(m_App);
                    caption = ((AlvonoCommand)command).Caption;
                }
                else
                {
                    ((GISCommand)command).OnCreate(m_App);
                    caption = ((GISCommand)command).Caption;
                }
                var button = new ToolStripButton(caption);
                button.Click += Command_Click;
                m_Commands.Add(button, command);
                m_ToolBar.Items.Add(button);
            }
            m_StatusBar.Items.Add(m_Status);
            Controls.Add(m_LayoutPanel);
            Controls.Add(m_ToolBar);
            Controls.Add(m_StatusBar);
            // Sizes are clamped to at least 1, so the control is never given a zero-sized frame
            // when the panel collapses, for example while the form is minimized.
            m_LayoutPanel.Resize += delegate { m_App.PageLayoutControl.SetDeviceFrame(Math.Max(1, m_LayoutPanel.Width), Math.Max(1, m_LayoutPanel.Height)); };
            // The tool gets the code from Button, a shift state of 0 and the panel's pixel
            // coordinates.
            m_LayoutPanel.MouseDown += (s, e) => { if (m_CurrentTool != null) m_CurrentTool.OnMouseDown(Button(e), 0, e.X, e.Y); };
            m_LayoutPanel.MouseMove += (s, e) => { if (m_CurrentTool != null) m_CurrentTool.OnMouseMove(Button(e), 0, e.X, e.Y); };
            m_LayoutPanel.MouseUp += (s, e) => { if (m_CurrentTool != null) m_CurrentTool.OnMouseUp(Button(e), 0, e.X, e.Y); };
            // Idle fires after each batch of messages, so buttons and status follow any command's
            // changes without explicit refresh calls.
            Application.Idle += delegate { UpdateState(); };
        }

        static int Button(MouseEventArgs e)
        {
            // Only a single left, right or middle button maps to 1, 2 or 4; a move with no button
            // gives 0, and so do two buttons held together, because the combined flags match none
            // of the cases.
            return e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : e.Button == MouseButtons.Middle ? 4 : 0;
        }

        void Command_Click(object sender, EventArgs e)
        {
            object command = m_Commands[(ToolStripButton)sender];
            // A GISCommand only gets Click and never becomes the current tool; everything else
            // passed the constructor's filter as an AlvonoCommand, so the cast below holds.
            if (command is GISCommand)
            {
                ((GISCommand)command).Click();
                return;
            }
            ((AlvonoCommand)command).OnClick();
            if (command is AlvonoTool)
            {
                // The new tool's OnClick has already run when the old tool is deactivated;
                // clicking the current tool's button again deactivates it and then keeps it
                // current.
                if (m_CurrentTool != null) m_CurrentTool.Deactivate();
                m_CurrentTool = (AlvonoTool)command;
            }
        }

        /// <summary>Buttons from Enabled (Visible for GIS commands), the cursor, and the status line.</summary>
        void UpdateState()
        {
            foreach (var pair in m_Commands)
            {
                // AlvonoCommands drive Enabled, and GISCommands drive Visible, where any nonzero
                // value shows the button; Checked follows the current tool only, so a GISCommand
                // button is never checked.
                var command = pair.Value as AlvonoCommand;
                if (command != null)
                    pair.Key.Enabled = command.Enabled;
                else
                    pair.Key.Visible = ((GISCommand)pair.Value).Visible != 0;
                pair.Key.Checked = pair.Value == m_CurrentTool;
            }
            m_LayoutPanel.Cursor = m_CurrentTool != null && m_CurrentTool.Cursor != null ? m_CurrentTool.Cursor : Cursors.Default;
            IPageLayout layout = m_App.PageLayoutControl.PageLayout;
            IPage page = layout.Page;
            IEnvelope ext = m_App.PageLayoutControl.ActiveView.Extent;
            double w, h;
            page.QuerySize(out w, out h);
            IPrinter printer = m_App.PageLayoutControl.Printer;
            string paper = "无打印机";
            if (printer != null)
            {
                double pw, ph;
                printer.Paper.QueryPaperSize(out pw, out ph);
                paper = string.Format("{0} {1:0.##} x {2:0.##} {3}", printer.Name, pw, ph, printer.Paper.Units);
            }
            // StatusInfo is argument 11 but is shown first; an orientation of 2 is shown as
            // landscape (横向), and any other value as portrait (纵向).
            string status = string.Format("{11}  {0:0}%  范围 {1:0.##}, {2:0.##} - {3:0.##}, {4:0.##}  页面 {5} {6} {7:0.##} x {8:0.##} {9}  打印机 {10}",
                layout.ZoomPercent, ext.XMin, ext.YMin, ext.XMax, ext.YMax, page.FormID, page.Units, w, h,
                page.Orientation == 2 ? "横向" : "纵向", paper, m_App.StatusInfo);
            // Assigning only on change keeps an unchanged status from being reset on every idle
            // pass.
            if (m_Status.Text != status) m_Status.Text = status;
        }
    }
}
