/*
 * Drives a profile plot in a Host through its chart, toolbar, menu and options dialog, then checks
 * selection, clipboard, print preview, zoom and axis ratio results against the chart's axes. Mouse
 * drags go straight into the chart's protected mouse handlers. Ctrl and wheel input go through
 * xdotool on the X display, because Mono reads modifier state from there and sends wheel events
 * there. Ids and Lines turn the plot's selection and its tagged constant lines into arrays that
 * the asserts compare. The last two tests call the presenter and the helper directly, with no
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using LANNOLOR.Chart.ProfilePlot;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.ProfilePlot.UI;
using Xunit;

namespace ProfilePlot.Tests
{
    public class SelectionTests
    {
        // A left-button drag on the chart from argument x1 to x2 (at level 9).
        private static void Drag(Host host, double x1, double x2)
        {
            // Down uses x1, while both Move and Up use x2, so the pointer jumps straight to the
            // end and the chart sees one move per drag.
            foreach (var step in new[] { "Down", "Move", "Up" })
            {
                var p = host.Diagram.DiagramToPoint(step == "Down" ? x1 : x2, 9).Point;
                // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control, hence the
                // reflection; invoking the base MethodInfo still dispatches to the chart's
                // overrides.
                typeof(Control).GetMethod("OnMouse" + step, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host.Chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
            }
        }

        // Presses or releases Ctrl on the X display: Mono's ModifierKeys follows X key events.
        private static void Ctrl(Host host, bool down)
        {
            // Activate brings the form to the front before the key is sent.
            host.Form.Activate();
            // The lambda checks whether ModifierKeys already matches the wanted state; it compares
            // with Keys.Control exactly, so Ctrl held together with another modifier does not
            // match.
            Host.Xdotool((down ? "keydown" : "keyup") + " ctrl", () => (Control.ModifierKeys == Keys.Control) == down);
            // Fails here if the state was not reached, so a later drag never runs with the wrong
            // modifier.
            Assert.Equal(down, Control.ModifierKeys == Keys.Control);
        }

        // Turns the mouse wheel up (zoom in) on the X display over the chart at argument x and level
        // y, after a click there: Mono sends wheel events to the focused control only.
        private static void Wheel(Host host, double x, double y)
        {
            // Diagram coordinates become chart client pixels and then screen pixels, which xdotool
            // expects.
            var p = host.Chart.PointToScreen(host.Diagram.DiagramToPoint(x, y).Point);
            // The visual maximum is kept from before the wheel so the condition below can tell
            // when the zoom has taken effect.
            var max = host.Diagram.AxisX.VisualRange.MaxValue;
            host.Form.Activate();
            // In X11, button 4 is wheel up; click 1 gives the chart the focus first.
            Host.Xdotool(string.Format("mousemove {0} {1} click 1 click 4", p.X, p.Y), () => !max.Equals(host.Diagram.AxisX.VisualRange.MaxValue));
        }

        private static string[] Ids(IEnumerable<KeyValuePair<Tables, IEnumerable<string>>> selection, Tables table)
        {
            // Pairs for the same table are merged and their ids sorted, so the asserts depend
            // neither on how the plot splits pairs nor on their order; a table with no pair gives
            // an empty array.
            return selection.Where(s => s.Key == table).SelectMany(s => s.Value).OrderBy(s => s).ToArray();
        }

        private static double[] Lines(Host host)
        {
            // Only lines tagged Selection are kept, which leaves out the node lines that share the
            // X axis.
            return host.Diagram.AxisX.ConstantLines.Cast<ConstantLine>().Where(c => "Selection".Equals(c.Tag)).Select(c => Convert.ToDouble(c.AxisValue)).ToArray();
        }

        [Fact]
        public void DragSelectsElementsInRangeCtrlAddsAndClearEmpties()
        {
            using (var host = new Host())
            {
                // Counts OnSelectionChanged events; each selecting drag and the clear raise
                // exactly one.
                var changed = 0;
                host.Plot.OnSelectionChanged += (s, e) => changed++;
                Drag(host, 70, 210); // not in select mode: the drag pans, selects nothing
                Assert.Equal(0, changed);
                host.Click("Select");
                Drag(host, 70, 210);
                Assert.Equal(1, changed);
                Assert.Equal(new[] { "N2", "N3" }, Ids(host.Plot.Selection, Tables.Nodes));
                Assert.Contains("L2", Ids(host.Plot.Selection, Tables.Links)); // links rule: see below
                Assert.DoesNotContain("L4", Ids(host.Plot.Selection, Tables.Links));
                // The selection lines sit at 80 and 200, inside the dragged 70..210 rather than at
                // its ends, and the strip below spans the same 80..200.
                Assert.Equal(new[] { 80d, 200 }, Lines(host));
                Assert.Contains(host.Diagram.AxisX.Strips.Cast<Strip>(), s => Convert.ToDouble(s.MinLimit.AxisValue) == 80 && Convert.ToDouble(s.MaxLimit.AxisValue) == 200);
                // Ctrl+drag adds, here up to the plot's right edge
                Ctrl(host, true);
                // The finally releases Ctrl even if the drag throws; a Ctrl still held on the
                // shared X display would turn later drags into additions.
                try
                {
                    Drag(host, 205, 310);
                }
                finally
                {
                    Ctrl(host, false);
                }
                // The added drag raises one more event and keeps N2 and N3 next to the new nodes.
                Assert.Equal(2, changed);
                Assert.Equal(new[] { "N2", "N3", "N4", "N5" }, Ids(host.Plot.Selection, Tables.Nodes));
                Assert.Contains("L4", Ids(host.Plot.Selection, Tables.Links));
                // The added strip starts at 215, not at the drag start 205.
                Assert.Contains(host.Diagram.AxisX.Strips.Cast<Strip>(), s => Convert.ToDouble(s.MinLimit.AxisValue) == 215);
                host.Menu("Clear selection");
                Assert.Equal(3, changed);
                Assert.Empty(host.Plot.Selection);
                Assert.Empty(Lines(host));
                Assert.Empty(host.Diagram.AxisX.Strips);
                // Five matches the host network's nodes N1 to N5, as the XML export reads back.
                Assert.Equal(5, host.Diagram.AxisX.ConstantLines.Count); // the node lines stay
            }
        }

        [Fact]
        public void HostSetSelectionIsDrawnInTheSelectionColour()
        {
            using (var host = new Host())
            {
                // Set before the selection, so the drawing below already uses red.
                host.Plot.SelectionColor = Color.Red;
                // N4 yields one selection line at 215 and L4 one strip from 215 to 310; the Single
                // calls show that nothing else is drawn.
                host.Plot.Selection = new List<KeyValuePair<Tables, IEnumerable<string>>>
                {
                    new KeyValuePair<Tables, IEnumerable<string>>(Tables.Nodes, new[] { "N4" }),
                    new KeyValuePair<Tables, IEnumerable<string>>(Tables.Links, new[] { "L4", "" })
                };
                Assert.Equal(new[] { 215d }, Lines(host));
                Assert.Equal(Color.Red, host.Diagram.AxisX.ConstantLines.Cast<ConstantLine>().Single(c => "Selection".Equals(c.Tag)).Color);
                var strip = host.Diagram.AxisX.Strips.Cast<Strip>().Single();
                Assert.Equal(new[] { 215d, 310 }, new[] { strip.MinLimit.AxisValue, strip.MaxLimit.AxisValue }.Select(Convert.ToDouble));
                // The strip takes the selection colour at alpha 50, while the line takes the full
                // colour.
                Assert.Equal(Color.FromArgb(50, Color.Red), strip.Color);
                // a new selection replaces the drawn one; null keeps it
                host.Plot.Selection = new List<KeyValuePair<Tables, IEnumerable<string>>> { new KeyValuePair<Tables, IEnumerable<string>>(Tables.Nodes, new[] { "N1" }) };
                // Null leaves N1's drawing in place: one line at 0 and, since N1 is a node, no
                // strip.
                host.Plot.Selection = null;
                Assert.Equal(new[] { 0d }, Lines(host));
                Assert.Empty(host.Diagram.AxisX.Strips);
                // with the node lines turned off in the options, a link selection is still drawn
                Host.Drive<LANNOLOR.Chart.ProfilePlot.UI.Options.FormOptions>(() => host.Click("Options"), f =>
                {
                    // Both node axis lines and node labels are switched off before OK applies the
                    // options.
                    Host.Find<DevExpress.XtraEditors.CheckEdit>(f, "checkEditShowNodeAxis").Checked = false;
                    Host.Find<DevExpress.XtraEditors.CheckEdit>(f, "checkEditShowNodeLabel").Checked = false;
                    Host.Find<Button>(f, "simpleButtonOK").PerformClick();
                });
                // With those options off, no constant line remains at all, not even N1's selection
                // line.
                Assert.Empty(host.Diagram.AxisX.ConstantLines);
                host.Plot.Selection = new List<KeyValuePair<Tables, IEnumerable<string>>> { new KeyValuePair<Tables, IEnumerable<string>>(Tables.Links, new[] { "L4" }) };
                // Link selections are drawn as strips, which the node options do not hide.
                Assert.Single(host.Diagram.AxisX.Strips);
            }
        }

        [Fact]
        public void CopyPutsTheChartOnTheClipboard()
        {
            using (var host = new Host())
            {
                // Mono's X11 clipboard gives no image back (GetImage is null) but says it holds one.
                Clipboard.SetText("x");
                // The text replaced any earlier image, so the check starts from false.
                Assert.False(Clipboard.ContainsImage());
                host.Click("Copy");
                Assert.True(Clipboard.ContainsImage());
                // Resetting to text again makes the menu Copy put its own image on the clipboard
                // instead of relying on the toolbar's.
                Clipboard.SetText("x");
                host.Menu("Copy");
                Assert.True(Clipboard.ContainsImage());
            }
        }

        [Fact]
        public void PrintPreviewOpensAndCtrlPrintPreviewWritesTheNetworkXml()
        {
            using (var host = new Host())
            {
                var shown = false;
                Host.Drive<Form>(() => host.Click("Print preview"), f =>
                {
                    // A PrintPreviewDialog, or any form holding a PictureBox with a rendered
                    // image, counts as a shown preview.
                    shown = f is PrintPreviewDialog || Host.Find<PictureBox>(f).Image != null;
                    f.Close();
                });
                Assert.True(shown);
                // A fresh name in the temp folder keeps runs apart; the file is deleted once read.
                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
                // With Ctrl held, Print preview opens a form with a file name box and a Save
                // button instead of the preview.
                Ctrl(host, true);
                try
                {
                    Host.Drive<Form>(() => host.Click("Print preview"), f =>
                    {
                        // The file name box is the one plain ComboBox with DropDown style; the
                        // exact type check leaves out derived combo boxes.
                        f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                        f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    });
                }
                finally
                {
                    Ctrl(host, false);
                }
                var data = new DataSet();
                data.ReadXml(path);
                File.Delete(path);
                // Nodes come back in file order, N1 to N5.
                Assert.Equal(new[] { "N1", "N2", "N3", "N4", "N5" }, data.Tables["Nodes"].Rows.Cast<DataRow>().Select(r => r["Id"]));
                // DataSet.ReadXml infers string columns when the file has no schema, so a double
                // PositionEnd shows that the schema was written.
                Assert.Equal(typeof(double), data.Tables["Links"].Columns["PositionEnd"].DataType); // with its schema
            }
        }

        [Fact]
        public void ZoomFullExtentFromToolbarMenuAndActionHonoursFixedLimits()
        {
            using (var host = new Host())
            {
                var x = host.Diagram.AxisX;
                var y = host.Diagram.AxisY;
                // Both lambdas read the axes again on each call, so they reflect the ranges after
                // every zoom.
                Func<object[]> whole = () => new[] { x.WholeRange.MinValue, x.WholeRange.MaxValue, y.WholeRange.MinValue, y.WholeRange.MaxValue };
                Func<object[]> visual = () => new[] { x.VisualRange.MinValue, x.VisualRange.MaxValue, y.VisualRange.MinValue, y.VisualRange.MaxValue };
                // The toolbar button, the menu item and the public action are each checked by
                // zooming in and then back out.
                foreach (Action zoom in new Action[] { () => host.Click("Zoom to full extent"), () => host.Menu("Zoom to full extent"), host.Plot.ZoomFullExtentAction })
                {
                    // Each round zooms in first, so the full extent has something to undo.
                    Wheel(host, 100, 9);
                    Assert.NotEqual(whole(), visual());
                    zoom();
                    Assert.Equal(whole(), visual());
                }
                // fixed limits of the appearance win; a NaN limit takes the whole range
                var range = host.Plot.ProfilePlotAppearance.XAxisAppearance.VisualRange;
                // With Auto off, Min 50 is fixed and Max is not set, so the maximum falls back to
                // the whole range's 310.
                range.Auto = false;
                range.Min = 50;
                host.Plot.ZoomFullExtentAction();
                Assert.Equal(new[] { 50d, 310 }, new[] { x.VisualRange.MinValue, x.VisualRange.MaxValue }.Select(Convert.ToDouble));
            }
        }

        [Fact]
        public void RatioLockSetsTheYRangeFromTheXRangeAroundItsMidpoint()
        {
            using (var host = new Host())
            {
                var x = host.Diagram.AxisX.VisualRange;
                var y = host.Diagram.AxisY.VisualRange;
                // The midpoint of the Y range before zooming serves both as the wheel level and as
                // the expected centre.
                var mid = (Convert.ToDouble(y.MinValue) + Convert.ToDouble(y.MaxValue)) / 2;
                var appearance = host.Plot.ProfilePlotAppearance.YAxisAppearance.VisualRange;
                appearance.RatioEnabled = true;
                // Ratio 10 makes the Y span a tenth of the X span.
                appearance.Ratio = 10;
                Wheel(host, 150, mid); // at the plot's middle level, so the y zoom keeps the midpoint
                var span = Convert.ToDouble(x.MaxValue) - Convert.ToDouble(x.MinValue);
                // The bounds accept any real zoom step without fixing its size.
                Assert.InRange(span, 100, 300); // zoomed in from 310
                // The Y range is mid ± span/20, a height of span/10; an X span of 200 gives mid -
                // 10 to mid + 10, compared within 0.01.
                Assert.Equal(mid - span / 20, Convert.ToDouble(y.MinValue), 0.01);
                Assert.Equal(mid + span / 20, Convert.ToDouble(y.MaxValue), 0.01);
            }
        }

        [Fact]
        public void SelectedItemsNodesByPositionEndInclusiveLinksInsideOrCovering()
        {
            var data = new ProfilePlotDataSource();
            var tables = data.NetworkData.Tables;
            // Nodes A to D get PositionEnd 3, 7, 12.5 and 13, against a selection range of 3..12.5
            // below.
            var at = new[] { 3, 7, 12.5, 13 };
            for (var i = 0; i < 4; i++)
                tables["Nodes"].Rows.Add("ABCD"[i].ToString(), 0.0, at[i]);
            // Link in lies inside the range, over covers all of it, and part only overlaps its
            // end, so only the first two are selected.
            tables["Links"].Rows.Add("in", 4.0, 10.0);
            tables["Links"].Rows.Add("over", 0.0, 20.0);
            tables["Links"].Rows.Add("part", 10.0, 15.0);
            // Pump p (5..6) lies inside and is selected; valve v (2..4) only overlaps the start
            // and is not.
            tables["Pumps"].Rows.Add("p", 5.0, 6.0);
            tables["Valves"].Rows.Add("v", 2.0, 4.0);
            var presenter = new ProfilePlotPresenter { ProfilePlotDataSource = data };
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); // a decimal comma must not break the filter
            try
            {
                // The range is given in both orders and must give the same result; A at 3 and C at
                // 12.5 show that both ends are inclusive, while D at 13 falls outside.
                foreach (var selection in new[] { presenter.GetSelectedItems(12.5, 3), presenter.GetSelectedItems(3, 12.5) })
                {
                    Assert.Equal(new[] { "A", "B", "C" }, Ids(selection, Tables.Nodes));
                    Assert.Equal(new[] { "in", "over" }, Ids(selection, Tables.Links));
                    Assert.Equal(new[] { "p" }, Ids(selection, Tables.Pumps));
                    Assert.Empty(Ids(selection, Tables.Valves));
                }
            }
            finally
            {
                // Restores the thread culture so that later tests on this thread do not run in
                // de-DE.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // A presenter without a data source returns an empty selection.
            Assert.Empty(new ProfilePlotPresenter().GetSelectedItems(0, 10));
        }

        [Fact]
        public void CornerIsClampedIntoTheBoundsAndNamesAreMadeUnique()
        {
            // The bounds cover x 10..109 and y 20..69, the last pixel being Right - 1 and Bottom -
            // 1.
            var bounds = new Rectangle(10, 20, 100, 50);
            // (5, 200) lies left of and below the bounds, so x goes to 10 and y to 69.
            Assert.Equal(new Point(10, 69), ProfilePlotHelper.GetLastSelectionCornerPosition(new Point(5, 200), bounds));
            // (150, 0) lies right of and above the bounds, giving 109 and 20; an inside point such
            // as (50, 30) stays as it is.
            Assert.Equal(new Point(109, 20), ProfilePlotHelper.GetLastSelectionCornerPosition(new Point(150, 0), bounds));
            Assert.Equal(new Point(50, 30), ProfilePlotHelper.GetLastSelectionCornerPosition(new Point(50, 30), bounds));
            // Plot and Plot (1) are taken, so the format yields Plot (2); a name not in the list
            // comes back unchanged.
            Assert.Equal("Plot (2)", ProfilePlotHelper.MakeUniqueName(new[] { "Plot", "Plot (1)" }, "Plot", "{0} ({1})"));
            Assert.Equal("Other", ProfilePlotHelper.MakeUniqueName(new[] { "Plot" }, "Other", "{0} ({1})"));
        }
    }
}
