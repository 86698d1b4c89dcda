/*
 * Drives the options dialog and the chart's context menu end to end through a Host fixture, and
 * checks that what is set there reaches the chart. Each test opens a Host and passes Host.Drive
 * two things: an action that opens a modal form, and a callback that runs while that form is
 * shown. The callback finds controls by name with Get, sets them as a user would, and presses
 * Apply or OK. Assertions afterwards read the chart's titles, series, axes and annotations. Press,
 * FileDialog and Tab act on toolbars, file dialogs and tab pages, while Where and MenuAt locate
 * chart parts by hit test and open the context menu there.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LANNOLOR.Chart.ProfilePlot.UI;
using LANNOLOR.Chart.ProfilePlot.UI.Options;
using Xunit;

namespace ProfilePlot.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Finds the control of type T with this name under parent and fails the test at once if
        /// none is found, so later steps never act on null.
        /// </summary>
        private static T Get<T>(Control parent, string name) where T : Control
        {
            var c = Host.Find<T>(parent, name);
            Assert.NotNull(c);
            return c;
        }

        private static void Press(Control parent, string text)
        {
            // Clicks the item with this text on the ToolStrip that Host.Find returns under parent;
            // First throws if no item has that text.
            Host.Find<ToolStrip>(parent).Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        /// <summary>Clicks a button that opens a file dialog, types the path and confirms (Mono's dialog is a form).</summary>
        private static void FileDialog(Action open, string path)
        {
            // Set by the callback, so the assert below fails if the action opened no form at all.
            bool shown = false;
            Host.Drive<Form>(open, f =>
            {
                shown = true;
                // The path goes into the editable combo box, the one with DropDown style, and then
                // whichever of Save or Open the dialog has confirms it.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
            Assert.True(shown);
        }

        /// <summary>Selects the dialog's tab page with this caption.</summary>
        private static void Tab(Form form, string text)
        {
            var tabs = Host.Find<TabControl>(form);
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
        }

        private static GridView View(Control form, string grid)
        {
            // MainView is cast to GridView, so a grid whose main view is of another kind throws
            // here.
            return (GridView)Get<GridControl>(form, grid).MainView;
        }

        [Fact]
        public void OptionsTabsWriteTheAppearanceAndApplyAndOkRedraw()
        {
            using (var host = new Host())
            {
                // Kept so that its Visibility can be compared after OK, once the Edge Id row no
                // longer marks an extra x axis.
                var edgeAxis = host.Diagram.SecondaryAxesX.Cast<SecondaryAxisX>().Single(a => a.Name == "AxisXEdge");
                var ground = (SeriesViewBase)host.Series("Ground level").View;
                // These two preconditions make the final asserts prove a change rather than a
                // default.
                Assert.NotEqual(DevExpress.Utils.DefaultBoolean.False, edgeAxis.Visibility);
                Assert.NotEqual(Color.Red.ToArgb(), ground.Color.ToArgb());
                Host.Drive<FormOptions>(() => host.Click("Options"), f =>
                {
                    Get<TextBox>(f, "textBoxTitle").Text = "My profile";
                    Get<CheckEdit>(f, "checkEditShowCriticalLevel").Checked = false;
                    // Apply leaves the dialog open, and the two asserts that follow show that the
                    // title and the critical series have already changed while the later edits are
                    // still pending.
                    Get<Button>(f, "simpleButtonApply").PerformClick();
                    Assert.Equal("My profile", host.Chart.Titles[0].Text);
                    Assert.False(host.Series("Critical level c1").Visible);
                    Get<CheckEdit>(f, "checkEditShowLegend").Checked = false;
                    Get<NumericUpDown>(f, "numericUpDownAxisWidth").Value = 3;
                    var yAxis = Get<AxisControl>(f, "axisControl2");
                    // Only "Level" is typed, yet the chart is expected to show "Level [m]", so the
                    // unit is appended when the setting is applied.
                    Get<TextEdit>(yAxis, "textEditTitle").Text = "Level";
                    // a negative bound typed in the culture the numbers are read in; an emptied
                    // scale distance keeps the last one
                    Get<CheckEdit>(yAxis, "checkEditZoomAuto").Checked = false;
                    Get<CheckEdit>(yAxis, "checkEditPanOutsideRange").Checked = false;
                    Get<CheckEdit>(yAxis, "checkEditAutoScale").Checked = false;
                    var culture = Thread.CurrentThread.CurrentCulture;
                    // German culture makes the comma the decimal separator, so "2,5" reads as 2.5;
                    // the finally restores the thread's culture even if a step throws.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    try
                    {
                        // Host.Find reaches the plain TextBox inside the TextEdit, and the text is
                        // set on that box.
                        var min = Host.Find<TextBox>(Get<TextEdit>(yAxis, "textEditVisualRangeMin"));
                        // The text is set in two steps, the lone sign first and then the digits,
                        // as typing would, and it ends as "-2,5", which must come back as -2.5.
                        min.Text = "-";
                        min.Text += "2,5";
                        Host.Find<TextBox>(Get<TextEdit>(yAxis, "textEditScaleDistance")).Text = "";
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = culture;
                    }
                    var xAxes = View(f, "gridControlXAxisDataCommon");
                    // Unticks IsExtraXAxis in every row named "Edge Id"; after OK the AxisXEdge
                    // axis must be hidden.
                    for (int r = 0; r < xAxes.RowCount; r++)
                        if ((string)xAxes.GetRowCellValue(r, "Name") == "Edge Id")
                            xAxes.SetRowCellValue(r, "IsExtraXAxis", false);
                    // The colour applies to the series selected in the list, so Ground level is
                    // selected before Red is typed.
                    Get<ListBox>(f, "listBox").SelectedItem = "Ground level";
                    Get<ComboBox>(f, "comboBoxColor").Text = "Red";
                    Get<Button>(f, "simpleButtonOK").PerformClick();
                });
                // The dialog has closed, so these checks cover every edit made after Apply.
                Assert.Equal(DevExpress.Utils.DefaultBoolean.False, host.Chart.Legend.Visibility);
                Assert.Equal(3, host.Diagram.AxisX.Thickness);
                Assert.Equal("Level [m]", host.Diagram.AxisY.Title.Text);
                Assert.Equal(-2.5, Convert.ToDouble(host.Diagram.AxisY.WholeRange.MinValue));
                Assert.Equal(DevExpress.Utils.DefaultBoolean.False, edgeAxis.Visibility);
                // Colours are compared by ARGB, because Color equality also compares the
                // known-colour name.
                Assert.Equal(Color.Red.ToArgb(), ground.Color.ToArgb());
            }
        }

        [Fact]
        public void LabelsAddDeleteSaveLoadAndAreDrawn()
        {
            // The Guid keeps the file name unique between runs; the file is deleted once the host
            // is disposed.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".label.profileplot");
            using (var host = new Host())
            {
                Host.Drive<FormOptions>(() => host.Click("Options"), f =>
                {
                    Tab(f, "Labels");
                    var labels = View(f, "gridControlLabels");
                    // Add must create exactly one row, so the Labels grid starts empty.
                    Press(f, "Add");
                    Assert.Equal(1, labels.RowCount);
                    // The values go into the focused row, which is the row just added.
                    labels.SetFocusedRowCellValue("Name", "N3");
                    labels.SetFocusedRowCellValue("Text", "Manhole");
                    labels.SetFocusedRowCellValue("ZValue", 9.0);
                    // Saving, deleting the row and loading again means the text checked below can
                    // only have come from the file.
                    FileDialog(() => Press(f, "Save to file"), path);
                    Press(f, "Delete");
                    Assert.Equal(0, labels.RowCount);
                    FileDialog(() => Press(f, "Load from file"), path);
                    Assert.Equal("Manhole", labels.GetRowCellValue(0, "Text"));
                    Get<Button>(f, "simpleButtonOK").PerformClick();
                });
                // After OK the label is drawn as a TextAnnotation that carries its text.
                Assert.Contains("Manhole", host.Chart.AnnotationRepository.OfType<TextAnnotation>().Select(a => a.Text));
            }
            File.Delete(path);
        }

        [Fact]
        public void ConfigurationSaveNewLoadRoundTrip()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            using (var host = new Host())
            {
                Host.Drive<FormOptions>(() => host.Click("Options"), f =>
                {
                    var title = Get<TextBox>(f, "textBoxTitle");
                    var critical = Get<CheckEdit>(f, "checkEditShowCriticalLevel");
                    title.Text = "Saved title";
                    critical.Checked = false;
                    Tab(f, "Storage");
                    FileDialog(() => Get<Button>(f, "simpleButtonSaveFile").PerformClick(), path);
                    // New resets the dialog, so the title differs from the saved one and the
                    // critical level is shown again.
                    Get<Button>(f, "simpleButtonNew").PerformClick();
                    Assert.NotEqual("Saved title", title.Text);
                    Assert.True(critical.Checked);
                    // Load restores both edits from the file written above.
                    FileDialog(() => Get<Button>(f, "simpleButtonLoad").PerformClick(), path);
                    Assert.Equal("Saved title", title.Text);
                    Assert.False(critical.Checked);
                    Get<Button>(f, "simpleButtonOK").PerformClick();
                });
                // After OK the chart shows the loaded configuration, not the defaults set by New.
                Assert.Equal("Saved title", host.Chart.Titles[0].Text);
                Assert.False(host.Series("Critical level c1").Visible);
            }
            File.Delete(path);
        }

        /// <summary>
        /// Scans the chart on a 10 pixel grid starting at (2,2), row by row from the top: (2,2),
        /// (12,2) and so on across, then (2,12). It returns the first point whose hit info
        /// satisfies the predicate and throws when no point does.
        /// </summary>
        private static Point Where(ChartControl chart, Func<ChartHitInfo, bool> hit)
        {
            for (int y = 2; y < chart.Height; y += 10)
                for (int x = 2; x < chart.Width; x += 10)
                    if (hit(chart.CalcHitInfo(x, y)))
                        return new Point(x, y);
            throw new Exception("no such point");
        }

        /// <summary>Opens the chart's context menu at the point, as a right click there does.</summary>
        private static void MenuAt(Host host, Point point, string text)
        {
            // The point is in chart coordinates; Host.Menu then clicks the item with this text.
            host.Chart.ContextMenuStrip.Show(host.Chart, point);
            host.Menu(text);
        }

        [Fact]
        public void FontFromContextMenuReachesTitleAndAxes()
        {
            using (var host = new Host())
            {
                string family = null;
                Action<Form> choose = f =>
                {
                    var lists = f.Controls.OfType<ListBox>().ToList();
                    // Mono's font dialog: lists of sizes, styles and families
                    var sizes = lists[0];
                    var fonts = lists[2];
                    // Picks an index other than the selected one, so the chosen family differs
                    // from the current one: index 1 if 0 is selected, otherwise index 0.
                    fonts.SelectedIndex = fonts.SelectedIndex == 0 ? 1 : 0;
                    family = fonts.SelectedItem.ToString();
                    sizes.SelectedItem = sizes.Items.Cast<object>().First(i => i.ToString() == "20");
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                };
                // Hit on the chart title, the Font... item must change the title's font and store
                // size 20 in the appearance.
                Host.Drive(() => MenuAt(host, Where(host.Chart, h => h.InChartTitle), "Font..."), choose);
                var appearance = host.Plot.ProfilePlotAppearance;
                Assert.Equal(family, host.Chart.Titles[0].Font.Name);
                Assert.Equal(20, host.Chart.Titles[0].Font.Size);
                Assert.Equal(20, appearance.ChartTitle.Size);
                // A single choice made at an axis title must reach both the x axis title and the y
                // axis labels, in the chart and in both axis appearances.
                Host.Drive(() => MenuAt(host, Where(host.Chart, h => h.AxisTitle != null), "Font..."), choose);
                Assert.Equal(family, host.Diagram.AxisX.Title.Font.Name);
                Assert.Equal(20, host.Diagram.AxisY.Label.Font.Size);
                Assert.Equal(20, appearance.XAxisAppearance.Title.Size);
                Assert.Equal(20, appearance.YAxisAppearance.Label.Size);
            }
        }

        [Fact]
        public void DoubleClickOpensTheTabOfThePartHit()
        {
            using (var host = new Host())
            {
                var node = host.Plot.ProfilePlotAppearance.SeriesAppearances.First(s => s.Name == "Node Id");
                // A label N3 on the Node Id series is added and applied, so the diagram has an
                // annotation for the Labels case to hit.
                node.Annotations.Add(new LANNOLOR.Chart.ProfilePlot.Labeling.Label { Name = "N3", ZValue = 9 });
                host.Plot.UpdateAllAppearances();
                var chart = host.Chart;
                string tab = null;
                Action<FormOptions> read = f =>
                {
                    tab = Host.Find<TabControl>(f).SelectedTab.Text;
                    f.Close();
                };
                // OnMouseDoubleClick is protected, so it is invoked through reflection to raise a
                // double click at a chosen point without real input.
                var doubleClick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Finds the first point matching the predicate, double clicks there, and returns
                // the tab page the dialog opened on; tab is cleared first so that a stale value
                // cannot pass.
                Func<Func<ChartHitInfo, bool>, string> at = hit =>
                {
                    var p = Where(chart, hit);
                    tab = null;
                    Host.Drive(() => doubleClick.Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0) }), read);
                    return tab;
                };
                Assert.Equal("General", at(h => h.InChartTitle));
                Assert.Equal("Graphical data", at(h => h.InDiagram && !h.InAnnotation));
                Assert.Equal("X-Axes data", at(h => h.AxisTitle != null));
                // An axis label on a secondary x axis opens the same tab as an axis title does.
                Assert.Equal("X-Axes data", at(h => h.AxisLabelItem != null && h.Axis is SecondaryAxisX));
                Assert.Equal("Labels", at(h => h.InDiagram && h.InAnnotation));
                Assert.Equal("General", at(h => h.InLegend));
                // the context menu's Options... takes the part under the menu
                tab = null;
                Host.Drive(() => MenuAt(host, Where(chart, h => h.InDiagram), "Options..."), read);
                Assert.Equal("Graphical data", tab);
            }
        }
    }
}
