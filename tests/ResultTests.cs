/*
 * Checks result items added to the plot through dialogs and the table of contents. A node item
 * gives one value per node at the node's x position, and an edge item one value per edge.
 * Statistics (Minimum, Average, Maximum) aggregate over all time steps, and Animation shows the
 * current step. Reverse mirrors the positions and reads the values again. Host.AddResult drives
 * the add dialog; Args and Values pull each series' x positions and first values in point order.
 * Other tests cover an unreadable file, the enabling of Add, and stepping or jumping through time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using LANNOLOR.Chart.ProfilePlot.UI;
using Xunit;

namespace ProfilePlot.Tests
{
    public class ResultTests
    {
        /// <summary>
        /// Both helpers keep point order, so the arrays line up with the expected positions.
        /// </summary>
        static double[] Args(Series s) { return s.Points.Cast<SeriesPoint>().Select(p => p.NumericalArgument).ToArray(); }
        static double[] Values(Series s) { return s.Points.Cast<SeriesPoint>().Select(p => p.Values[0]).ToArray(); }

        [Fact]
        public void AddedResultsArePlottedFromTheFileAtTheirPositions()
        {
            using (var host = new Host())
            {
                // The last argument is the group under which the item appears in the table of
                // contents, as the check on node "G" with child "Max level" below shows.
                Host.AddResult(() => host.Click("Add result item"), 0, "Maximum", "Max level", "G");
                var max = host.Series("Max level");
                Assert.Equal(new[] { 0d, 80, 200, 215, 310 }, Args(max));
                Assert.Equal(new[] { 12.4, 12.0, 11.5, 11.1, 10.6 }, Values(max));
                // A level item lies within the level range, so no secondary y axis is created.
                Assert.Null(host.Diagram.SecondaryAxesY.Cast<object>().FirstOrDefault());
                Assert.Contains(Host.Find<TreeView>(host.Toc).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()), n => n.Text == "G" && n.Nodes[0].Text == "Max level");
                // the table of contents' add; discharge is out of the level range: second y axis
                var add = Host.Find<ToolStrip>(host.Toc).Items["buttonAdd"];
                Host.AddResult(() => add.PerformClick(), 1, "Maximum");
                var q = host.Series("sample - Discharge (l/s) - Maximum");
                // Edge items sit at the midpoints of their edges: 0 and 80 give 40, 80 and 200
                // give 140, 200 and 215 give 207.5, 215 and 310 give 262.5.
                Assert.Equal(new[] { 40d, 140, 207.5, 262.5 }, Args(q));
                Assert.Equal(new[] { 420d, 440, 460, 480 }, Values(q));
                // The discharge series is drawn against the first secondary y axis.
                Assert.Same(host.Diagram.SecondaryAxesY[0], ((LineSeriesView)q.View).AxisY);
            }
        }

        [Fact]
        public void StatisticsAggregateAllTimeStepsAndFollowAReversedProfile()
        {
            using (var host = new Host())
            {
                Host.AddResult(() => host.Click("Add result item"), 0, "Minimum", "Min");
                Host.AddResult(() => host.Click("Add result item"), 0, "Average", "Avg");
                Assert.Equal(11.2, Values(host.Series("Min"))[0]);
                // Rounding to nine places absorbs floating point error from averaging.
                Assert.Equal(new[] { 11.8, 11.4, 10.9, 10.5, 10.0 }, Values(host.Series("Avg")).Select(v => Math.Round(v, 9)));
                host.Click("Reverse");
                // N1 now lies at x = 310, N5 at 0
                Assert.Equal(new[] { 0d, 95, 110, 230, 310 }, Args(host.Series("Min")));
                Assert.Equal(new[] { 9.4, 9.9, 10.3, 10.8, 11.2 }, Values(host.Series("Min")));
                Assert.Equal(new[] { 10.0, 10.5, 10.9, 11.4, 11.8 }, Values(host.Series("Avg")).Select(v => Math.Round(v, 9)));
            }
        }

        [Fact]
        public void ResultsOfTwoFilesWithOtherItemsBothKeepTheirPointsAfterReverse()
        {
            using (var host = new Host())
            {
                var depth = Path.Combine(Path.GetTempPath(), "depth.res1d");
                // The depth file gives each node a value at each of two time steps, so N1's
                // average is (1+3)/2 = 2 and N5's is (5+7)/2 = 6.
                File.WriteAllText(depth, "# result stand-in v1\nTIMES 2026-01-01T00:00:00 2026-01-01T01:00:00\nITEM Depth Node \"Depth\"\nN1 1 3\nN2 2 4\nN3 3 5\nN4 4 6\nN5 5 7\n");
                host.Plot.ResultFiles.Add(ProfilePlotHelper.GetTsFileProperties(depth));
                // another file picked after the first one's item list was opened offers its own first item
                string title = null;
                // The sample's item is picked first and then the file is switched, so the title
                // read afterwards is the one proposed for the new file's first item.
                Host.Drive<EditResultItemForm>(() => host.Click("Add result item"), form =>
                {
                    Host.PickResult(form, Host.Sample, 0);
                    var files = Host.Find<ComboBox>(Host.Find<ComboBoxEdit>(form, "comboBoxEditFiles"));
                    files.SelectedIndex = files.Items.IndexOf(depth);
                    title = Host.Find<TextEdit>(form, "textEditTitle").Text;
                    Host.Find<TextEdit>(form, "textEditTitle").EditValue = "Depth";
                    Host.Find<SimpleButton>(form, "simpleButtonAdd").PerformClick();
                });
                Assert.Equal("depth - Depth - Average", title);
                Host.AddResult(() => host.Click("Add result item"), 0, "Animation", "Depth now", file: depth);
                // the sample's animated water level is read again on Reverse
                Host.AddResult(() => host.Click("Add result item"), 0, "Animation", "Level");
                host.Click("Reverse");
                // The averages 2 to 6 at N1 to N5 come back reversed after Reverse.
                Assert.Equal(new[] { 6d, 5, 4, 3, 2 }, Values(host.Series("Depth")));
                Assert.Equal(new[] { 9.4, 9.9, 10.3, 10.8, 11.2 }, Values(host.Series("Level")));
                // at a step the depth file does not have, its animated series shows gaps
                host.Plot.TimeStep = new DateTime(2026, 1, 1, 3, 0, 0);
                host.Click("Reverse");
                // The file is deleted only after the second Reverse has read it.
                File.Delete(depth);
                Assert.Equal(new[] { 12.4, 12.0, 11.5, 11.1, 10.6 }, Values(host.Series("Level")));
                Assert.All(host.Series("Depth now").Points.Cast<SeriesPoint>(), p => Assert.True(p.IsEmpty));
            }
        }

        [Fact]
        public void AddIsEnabledOnlyOnceAnItemIsChosen()
        {
            using (var host = new Host())
            {
                var states = new List<bool>();
                var titles = new List<string>();
                // Enabled is recorded three times in each dialog: on opening, after picking the
                // file with index -1, and after picking item 0. The result is false, true, true
                // for the first dialog and false, false, true for the second, because only a newly
                // picked file chooses its first item on its own.
                Action<EditResultItemForm> drive = form =>
                {
                    var add = Host.Find<SimpleButton>(form, "simpleButtonAdd");
                    states.Add(add.Enabled);
                    Host.PickResult(form, Host.Sample, -1);
                    states.Add(add.Enabled);
                    titles.Add(Host.Find<TextEdit>(form, "textEditTitle").Text);
                    Host.PickResult(form, Host.Sample, 0);
                    states.Add(add.Enabled);
                    add.PerformClick();
                };
                // picking a file chooses its first item and proposes a title
                Host.Drive(() => host.Click("Add result item"), drive);
                Assert.Equal("sample - Water level - Average", titles[0]);
                // a second dialog, with that file preselected, starts without an item again
                Host.Drive(() => host.Click("Add result item"), drive);
                Assert.Equal(new[] { false, true, true, false, false, true }, states);
            }
        }

        [Fact]
        public void AnUnreadableFileWarnsAndAddsNothing()
        {
            using (var host = new Host())
            {
                Host.AddResult(() => host.Click("Add result item"), 0, "Maximum");
                var data = host.Plot.ProfilePlotDataSource;
                var rows = data.NetworkData.Tables["TimeSeriesNodes"].Rows.Count;
                var count = host.Chart.Series.Count;
                // a file the host offers, overwritten with junk, then dropped on the table of contents
                var junk = Path.GetTempFileName();
                File.Copy(Host.Sample, junk, true);
                var file = ProfilePlotHelper.GetTsFileProperties(junk);
                host.Plot.ResultFiles.Add(file);
                File.WriteAllText(junk, "junk");
                var drop = new DragEventArgs(new DataObject(file), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                string caption = null;
                // Polls every 100 ms for the message box form by type name, records its caption
                // and closes it, so the modal warning does not block the test.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    caption = box.Text;
                    box.Close();
                };
                timer.Start();
                // OnDragDrop is protected, so it is invoked through reflection with a DataObject
                // that carries the file's properties.
                Host.AddResult(() => typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host.Toc, new object[] { drop }), 0, "Maximum", file: "");
                timer.Dispose();
                File.Delete(junk);
                Assert.Equal("Add result item", caption);
                Assert.Equal(count, host.Chart.Series.Count);
                // the data read before stays
                Assert.Equal(rows, data.NetworkData.Tables["TimeSeriesNodes"].Rows.Count);
                // The sample's six time steps are still there.
                Assert.Equal(6, data.AllDateTimes.Count);
            }
        }

        // xdotool's command that clicks the middle of bounds, given in control's coordinates.
        static string ClickAt(Control control, System.Drawing.Rectangle bounds)
        {
            // The middle of bounds, converted to screen coordinates: for example, bounds at (0,0)
            // with width 100 and height 20 give (50,10) before PointToScreen.
            var at = control.PointToScreen(new System.Drawing.Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
            return "mousemove " + at.X + " " + at.Y + " click 1";
        }

        [Fact]
        public void AnimationStepsThroughTimeAndGoesToATime()
        {
            using (var host = new Host())
            {
                Host.AddResult(() => host.Click("Add result item"), 0, "Animation", "Anim");
                var anim = host.Series("Anim");
                Assert.Equal(new[] { 11.2, 10.8, 10.3, 9.9, 9.4 }, Values(anim));
                var time = host.Chart.Titles[2];
                // Before the animation starts, the time title shows the first step.
                Assert.EndsWith(" 00:00:00.00", time.Text);
                var start = host.Tool("Start animation");
                start.PerformClick();
                Assert.Equal("Pause", start.ToolTipText);
                // Waits up to 200 times 10 ms, pumping messages, until the shown time moves on
                // from the first step.
                for (var i = 0; i < 200 && time.Text.EndsWith(" 00:00:00.00"); i++)
                {
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                }
                start.PerformClick();
                Assert.Equal("Resume", start.ToolTipText);
                var paused = time.Text;
                // After the pause, the text must stay the same while messages are pumped.
                for (var i = 0; i < 20; i++)
                {
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                }
                Assert.Equal(paused, time.Text);
                // N1's level at the shown hour
                Assert.Equal(new[] { 11.2, 11.6, 12.1, 12.4, 12.0, 11.5 }[int.Parse(paused.Substring(paused.Length - 11, 2))], Values(anim)[0]);
                // from the first step, a time typed into the go-to box goes to the nearest step; at
                // the example's size the box is in the bar's overflow menu. The form is moved on
                // screen, and the pointer back at the end: keys go to the window under it.
                host.Plot.TimeStep = new DateTime(2026, 1, 1);
                var box = (ToolStripTextBox)host.Tool("Go to time step");
                host.Form.Location = new System.Drawing.Point(0, 0);
                var pointer = Cursor.Position;
                if (box.Placement == ToolStripItemPlacement.Overflow)
                    Host.Xdotool(ClickAt(box.Owner, box.Owner.OverflowButton.Bounds));
                // Clicks into the box and selects its whole text, so the typed time replaces it.
                Host.Xdotool(ClickAt(box.TextBox, box.TextBox.ClientRectangle) + " key End shift+Home");
                // The time is formatted in the current culture, the one the box parses with, and
                // it lies nearer to the following step than to the one before.
                Host.Xdotool("type \"" + new DateTime(2026, 1, 1, 2, 40, 0).ToString(CultureInfo.CurrentCulture) + "\"");
                Host.Xdotool("key Return mousemove " + pointer.X + " " + pointer.Y);
                Assert.EndsWith(" 03:00:00.00", time.Text);
                // The series now shows the values of the step it went to.
                Assert.Equal(new[] { 12.4, 12.0, 11.5, 11.1, 10.6 }, Values(anim));
            }
        }
    }
}
