using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;
using Alvono.GIS.Framework;
using ESRI.ArcGIS.Geometry;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The platform's side of a test: an application as the host builds it, and modal dialogs driven
/// from a WinForms timer, each step on the next form of its kind that opens.</summary>
static class TestHost
{
    public static GISApplication NewApplication()
    {
        var app = new GISApplication();
        app.PageLayoutControl.SetDeviceFrame(800, 600);
        app.PageLayoutControl.ActiveView.FocusMap.AddLayer("layer");
        // Print settings are static and would otherwise carry over from an earlier test; tests in
        // this assembly do not run in parallel.
        CommonPrintSetting.CurrentPrintDocument = null;
        CommonPrintSetting.CurrentPrinter = null;
        return app;
    }

    public static T Create<T>(GISApplication app) where T : AlvonoCommand, new()
    {
        var command = new T();
        command.OnCreate(app);
        return command;
    }

    public static T Field<T>(object owner, string name)
    {
        // Walks base types because GetField on a derived type does not return private fields
        // declared in a base.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    public static T StaticField<T>(Type type, string name)
    {
        return (T)type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
    }

    /// <summary>The text of a message box that Mono shows.</summary>
    public static string MessageText(Form box)
    {
        return Field<string>(box, "msgbox_text");
    }

    public static bool IsMessageBox(Form form)
    {
        return form.GetType().Name == "MessageBoxForm";
    }

    public static void AssertEnvelope(double xMin, double yMin, double xMax, double yMax, IEnvelope actual)
    {
        // Precision 6 compares the values rounded to six decimal places.
        Assert.Equal(xMin, actual.XMin, 6);
        Assert.Equal(yMin, actual.YMin, 6);
        Assert.Equal(xMax, actual.XMax, 6);
        Assert.Equal(yMax, actual.YMax, 6);
    }

    /// <summary>Runs action; each step runs on the next form that opens whose kind it names, while the
    /// dialogs are modal. Fails when a step did not run, or a dialog opens that no step is left for.</summary>
    public static void Drive(Action action, params KeyValuePair<Func<Form, bool>, Action<Form>>[] steps)
    {
        var handled = new HashSet<Form>();
        // Forms already open before the action are neither matched by a step nor reported as
        // unexpected.
        foreach (Form f in Application.OpenForms) handled.Add(f);
        int next = 0;
        Exception failure = null;
        DateTime deadline = DateTime.Now.AddSeconds(30);
        // Mono doesn't fire a timer again while its tick runs, so a step that opens a nested dialog needs another.
        var timers = new List<Timer>();
        EventHandler tick = delegate
        {
            var open = new List<Form>();
            foreach (Form f in Application.OpenForms) open.Add(f);
            // After the deadline or a failure, every modal form is closed so the action can return
            // and the failure surfaces after it.
            if (DateTime.Now > deadline || failure != null)
            {
                foreach (Form f in open) if (f.Modal) f.Close();
                return;
            }
            if (next >= steps.Length)
            {
                Form unexpected = open.Find(f => f.Visible && !handled.Contains(f));
                // The unexpected dialog is closed as well, so the action is not left waiting on
                // it.
                if (unexpected != null) { failure = new Exception("Unexpected dialog " + unexpected.GetType().Name); unexpected.Close(); }
                return;
            }
            // Takes the last matching form in Application.OpenForms, so with nested dialogs open
            // the step goes to the later one.
            Form form = open.FindLast(f => f.Visible && !handled.Contains(f) && steps[next].Key(f));
            if (form == null) return;
            handled.Add(form);
            var step = steps[next++];
            try { step.Value(form); }
            catch (Exception ex) { failure = failure ?? ex; form.Close(); }
        };
        for (int i = 0; i < 4; i++)
        {
            timers.Add(new Timer { Interval = 50 + i });
            timers[i].Tick += tick;
            timers[i].Start();
        }
        try { action(); }
        finally { timers.ForEach(t => t.Dispose()); }
        if (failure != null) throw new Exception("A dialog step failed", failure);
        Assert.True(next == steps.Length, "dialog steps run: " + next + " of " + steps.Length);
    }

    public static KeyValuePair<Func<Form, bool>, Action<Form>> On<TForm>(Action<TForm> step) where TForm : Form
    {
        return new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is TForm, f => step((TForm)f));
    }

    /// <summary>A step on a message box: hands its text on and closes it.</summary>
    public static KeyValuePair<Func<Form, bool>, Action<Form>> OnMessage(Action<string> step)
    {
        // Closing the box lets the modal call that showed it return.
        return new KeyValuePair<Func<Form, bool>, Action<Form>>(IsMessageBox, f => { step(MessageText(f)); f.Close(); });
    }
}
