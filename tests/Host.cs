// Test helpers: the example's host form with its control, the parts of it a user reaches, and
// modal dialogs driven from their opened form on a timer.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using LANNOLOR.Chart.ProfilePlot.UI;
using LANNOLOR.Chart.TOC;
using ProfilePlotExample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProfilePlot.Tests
{
    internal sealed class Host : IDisposable
    {
        public readonly MainForm Form = new MainForm();

        /// <summary>Shows the example form; with newPlot, clicks New plot as a user starts.</summary>
        public Host(bool newPlot = true)
        {
            Form.Show();
            Application.DoEvents();
            if (newPlot)
                Click("New plot");
        }

        public ProfilePlotControl Plot { get { return Find<ProfilePlotControl>(Form); } }
        public ChartControl Chart { get { return Find<ChartControl>(Plot); } }
        public TableOfContent Toc { get { return Find<TableOfContent>(Plot); } }
        public XYDiagram Diagram { get { return (XYDiagram)Chart.Diagram; } }

        public Series Series(string name)
        {
            return Chart.Series.Cast<Series>().Single(s => s.Name == name);
        }

        /// <summary>The toolbar item with this caption.</summary>
        public ToolStripItem Tool(string caption)
        {
            return Plot.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.ToolTipText == caption);
        }

        public void Click(string caption)
        {
            Tool(caption).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Clicks the chart's context-menu item with this text.</summary>
        public void Menu(string text)
        {
            Chart.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }

        public static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                var found = child as T;
                if (found != null && (name == null || child.Name == name))
                    return found;
                found = Find<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Calls open, which shows a modal form, and runs drive on that form once it is open. The
        /// drive must close the form.
        /// </summary>
        public static void Drive<T>(Action open, Action<T> drive) where T : Form
        {
            Exception error = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                try
                {
                    drive(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                    form.Close();
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (error != null)
                throw new Exception("driving " + typeof(T).Name + " failed", error);
        }

        /// <summary>
        /// Runs xdotool on the X display the tests run in, then lets the forms handle what it sent:
        /// until done answers true (at most a second), else for 0.3 s.
        /// </summary>
        public static void Xdotool(string args, Func<bool> done = null)
        {
            System.Diagnostics.Process.Start("xdotool", args).WaitForExit();
            for (var i = 0; done == null ? i < 30 : i < 100 && !done(); i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        public static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.res1d");

        /// <summary>Drives the add result dialog opened by open: picks file, item (0 water level, 1 discharge, -1 none), plot type (file "" keeps the preselected file), title and group; then Add.</summary>
        public static void AddResult(Action open, int item, string plotType, string title = null, string group = null, string file = null)
        {
            Drive<EditResultItemForm>(open, form =>
            {
                PickResult(form, file ?? Sample, item);
                Find<RadioButton>(form, "radioButton" + plotType).PerformClick();
                if (title != null)
                    Find<TextEdit>(form, "textEditTitle").EditValue = title;
                if (group != null)
                    Find<TextEdit>(form, "textEditGroup").EditValue = group;
                Find<SimpleButton>(form, "simpleButtonAdd").PerformClick();
            });
        }

        /// <summary>Picks a file offered in the add-result dialog, then an item from its opened list.</summary>
        public static void PickResult(Form form, string file, int item)
        {
            var files = Find<ComboBox>(Find<ComboBoxEdit>(form, "comboBoxEditFiles"));
            files.SelectedIndex = files.Items.IndexOf(file);
            var items = Find<ComboBox>(Find<LookUpEdit>(form, "lookUpEditItem"));
            items.Focus();
            Application.DoEvents();
            items.SelectedIndex = item;
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
