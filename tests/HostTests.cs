/*
 * xUnit tests that open the example's MainForm through Host and act on it as a user or a host
 * program would. They click the toolbar and the chart's context menu, check nodes and press
 * buttons in the legend tree, fill in the add-result dialog, and call public members of the plot
 * control. Each test then reads the DevExpress chart back. The private helpers turn constant
 * lines, axis labels and strips into "text@value" strings, so that one Assert.Equal checks content
 * and order together. The expected positions 0, 80, 200, 215 and 310 are those of the five nodes
 * the tests expect after New plot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using LANNOLOR.Chart.ProfilePlot;
using LANNOLOR.Chart.ProfilePlot.Interface;
using ProfilePlotExample;
using Xunit;

namespace ProfilePlot.Tests
{
    public class HostTests
    {
        /// <summary>
        /// Flattens the tree depth first, with each node ahead of its children and siblings kept in
        /// order; the legend order read in the reorder test depends on this order.
        /// </summary>
        internal static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>
        /// Single fails the test when no secondary X axis has the title and also when several do,
        /// so an axis added twice by a rebuild is caught here.
        /// </summary>
        private static SecondaryAxisX Axis(Host host, string title)
        {
            return host.Diagram.SecondaryAxesX.Cast<SecondaryAxisX>().Single(a => a.Title.Text == title);
        }

        /// <summary>
        /// Each strip becomes its label, then @, then its limits, e.g. "L1@0-80"; where several
        /// edges share a span, the label holds their names joined by Environment.NewLine.
        /// </summary>
        private static string[] Strips(SecondaryAxisX axis)
        {
            return axis.Strips.Cast<Strip>().Select(s => s.AxisLabelText + "@" + s.MinLimit.AxisValue + "-" + s.MaxLimit.AxisValue).ToArray();
        }

        /// <summary>
        /// Uses each label's Name, not its shown text, together with its axis value, e.g. "N2@80".
        /// </summary>
        private static string[] Labels(SecondaryAxisX axis)
        {
            return axis.CustomLabels.Cast<CustomAxisLabel>().Select(l => l.Name + "@" + l.AxisValue).ToArray();
        }

        /// <summary>
        /// Reads the constant lines of the primary X axis, one per node, as title@position.
        /// </summary>
        private static string[] Lines(Host host)
        {
            return host.Diagram.AxisX.ConstantLines.Cast<ConstantLine>().Select(c => c.Title.Text + "@" + c.AxisValue).ToArray();
        }

        /// <summary>
        /// The handlers are attached after the constructor's New plot click, so raised records only
        /// the refresh, the two reversals and the second New plot; Assert.Equal on the list checks
        /// both count and order.
        /// </summary>
        [Fact]
        public void NewPlotRefreshAndReverseLetTheHostRefillAndRebuildOnce()
        {
            using (var host = new Host())
            {
                var raised = new List<string>();
                host.Plot.OnNewPlot += (s, e) => raised.Add("new");
                host.Plot.OnPlotUpdate += (s, e) => raised.Add("update");
                host.Plot.OnReversePlot += (s, e) => raised.Add("reverse");
                var x = host.Diagram.AxisX;
                // The bounds below are compared as boxed doubles because VisualRange returns
                // objects, and a boxed int 50 would not equal 50d.
                x.VisualRange.SetMinMaxValues(50, 100);
                host.Click("Refresh");
                // a refresh keeps the zoom
                Assert.Equal(new object[] { 50d, 100d }, new[] { x.VisualRange.MinValue, x.VisualRange.MaxValue });
                host.Menu("Reverse");
                // Reverse mirrors each position about the total of 310: 80 becomes 310 - 80 = 230,
                // 200 becomes 110 and 215 becomes 95, so the lines now run from N1 at 310 down to
                // N5 at 0.
                Assert.Equal(new[] { "N1@310", "N2@230", "N3@110", "N4@95", "N5@0" }, Lines(host));
                // Edge spans mirror the same way, so L1's 0-80 becomes 230-310.
                Assert.Equal(new[] { "L1@230-310", "L2@110-230", "L3@95-110", "L4@0-95" }, Strips(Axis(host, "Edge")));
                host.Click("Reverse");
                host.Click("New plot");
                Assert.Equal(new[] { "update", "reverse", "update", "reverse", "update", "new" }, raised);
                // rebuilt from the refilled tables, nothing duplicated
                Assert.Equal(new[] { "N1@0", "N2@80", "N3@200", "N4@215", "N5@310" }, Lines(host));
                Assert.Equal(new[] { "N1@0", "N2@80", "N3@200", "N4@215", "N5@310" }, Labels(Axis(host, "Node")));
                // After two reversals and a New plot the positions are back in their first order.
                // The counts (four strips, four Pipe or Weir annotations, five ground points) show
                // one set per edge and node, not a second set added on top of the first.
                Assert.Equal(4, Strips(Axis(host, "Edge")).Length);
                Assert.Equal(4, host.Chart.AnnotationRepository.OfType<TextAnnotation>().Count(a => a.Text == "Pipe" || a.Text == "Weir"));
                Assert.Equal(5, host.Series("Ground level").Points.Count);
                // a new plot zooms to the data's full extent
                Assert.Equal(new object[] { 0d, 310d }, new[] { x.VisualRange.MinValue, x.VisualRange.MaxValue });
            }
        }

        /// <summary>
        /// The checks are set from code. TreeView raises AfterCheck for them as it does for a
        /// click, so each change passes through the legend's handler to the series.
        /// </summary>
        [Fact]
        public void TableOfContentsShowsHidesRemovesAndReordersSeries()
        {
            using (var host = new Host())
            {
                var tree = Host.Find<TreeView>(host.Toc, "treeView");
                var bar = Host.Find<ToolStrip>(host.Toc, "toolStrip");
                Func<string, TreeNode> node = text => Nodes(tree.Nodes).First(n => n.Text == text);
                Func<string, bool> visible = name => host.Series(name).Visible;
                // Adds a water-level result (item 0) of plot type Average with the title Max
                // through the legend's Add button; every check below expects Max to stay visible.
                Host.AddResult(() => bar.Items["buttonAdd"].PerformClick(), 0, "Average", "Max");
                // one entry: the whole style group follows
                node("Ground level").Checked = false;
                Assert.False(visible("Ground level") || visible("Ground level c"));
                Assert.True(visible("Bottom level") && visible("Max"));
                node("Ground level").Checked = true;
                // a group
                node("Network").Checked = false;
                // Unchecking the group is expected to hide series from several style groups at
                // once, such as ground, bottom and node levels.
                Assert.False(visible("Ground level") || visible("Bottom level c1") || visible("Node level"));
                Assert.True(visible("Max"));
                node("Network").Checked = true;
                Assert.True(visible("Ground level c") && visible("Node level"));
                // a source
                node("default").Checked = false;
                Assert.False(visible("Ground level c") || visible("Critical level"));
                Assert.True(visible("Max"));
                node("default").Checked = true;
                // reorder: the chart draws the legend's entries in reverse order (last drawn on top)
                Func<string[]> legend = () => Nodes(tree.Nodes).Where(n => n.Tag is ISeriesAppearance).Select(n => ((ISeriesAppearance)n.Tag).Name).ToArray();
                // drawn keeps only the chart series that have a legend entry, in chart order, and
                // then reverses them, so it equals legend when the first legend entry is the last
                // series drawn.
                Func<string[]> drawn = () => host.Chart.Series.Cast<Series>().Select(s => s.Name).Where(legend().Contains).Reverse().ToArray();
                // Up swaps the selected entry with its previous sibling; the assertions then
                // expect Critical level ahead of Left bank level, and the chart's drawing order to
                // follow the legend.
                tree.SelectedNode = node("Critical level");
                bar.Items["buttonUp"].PerformClick();
                Assert.Equal(new[] { "Critical level", "Left bank level" }, legend().Where(n => n == "Critical level" || n == "Left bank level"));
                Assert.Equal(legend(), drawn());
                tree.SelectedNode = node("Ground level");
                // Down swaps Ground level with its next sibling; the legend is then expected to
                // start with Bottom level.
                bar.Items["buttonDown"].PerformClick();
                Assert.Equal("Bottom level", legend()[0]);
                Assert.Equal(legend(), drawn());
                // remove the result series
                tree.SelectedNode = node("Max");
                // Remove is expected to drop Max from the chart, from the plot's Series list and
                // from the tree alike.
                bar.Items["buttonRemove"].PerformClick();
                Assert.DoesNotContain(host.Chart.Series.Cast<Series>(), s => s.Name == "Max");
                Assert.DoesNotContain(host.Plot.Series, s => s.Name == "Max");
                Assert.DoesNotContain(Nodes(tree.Nodes), n => n.Text == "Max");
                // default source name
                host.Plot.SetDefaultSourceName("Model");
                // With Max removed, every remaining series is expected under the one renamed
                // source node, so unchecking that node hides them all.
                Assert.Equal(new[] { "Model" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                node("Model").Checked = false;
                Assert.False(visible("Ground level") || visible("Ground level c") || visible("Bottom level c1"));
            }
        }

        /// <summary>
        /// Makes the calls a host program would make on the plot and reads their effect on the
        /// chart's titles, series, toolbars and data tables.
        /// </summary>
        [Fact]
        public void HostCallsReachTheChart()
        {
            using (var host = new Host())
            {
                var plot = host.Plot;
                var appearance = plot.ProfilePlotAppearance;
                // The appearance carries only Name and Title, and its title is expected to reach
                // both Ground level and Ground level c as legend text.
                plot.SetSeriesAppearance(new SeriesAppearance { Name = "Ground level", Title = "Terrain" });
                appearance.ChartTitle.Text = "Main street";
                plot.MetaDataDictionary = new Dictionary<MetaData, string> { { MetaData.Title, "Storm" }, { MetaData.ScenarioId, "S1" }, { MetaData.DfsuFile, "db" } };
                // SubTitleData is a flag set. Title | ScenarioId selects two of the three metadata
                // entries, so the DfsuFile value "db" is left out of the subtitle checked below.
                appearance.SubTitleData = MetaData.Title | MetaData.ScenarioId;
                plot.UpdateAllAppearances();
                Assert.Equal("Terrain", host.Series("Ground level").LegendText);
                Assert.Equal("Terrain", host.Series("Ground level c").LegendText);
                Assert.Equal("Main street", host.Chart.Titles[0].Text);
                // Each selected entry is shown as a caption, a tab and its value, and the entries
                // are joined by a newline.
                Assert.Equal("Project title:\tStorm\nScenario:\tS1", host.Chart.Titles[1].Text);
                // Setting TimeStep is expected to write the time into the third title with no
                // further update call.
                plot.TimeStep = new DateTime(2020, 1, 2, 3, 4, 5);
                Assert.Contains("03:04:05", host.Chart.Titles[2].Text);
                // toolbar
                var bars = plot.Controls.OfType<ToolStrip>().ToList();
                // The toolbars are collected before they are hidden, so the check covers each of
                // them and not only those still visible.
                plot.ToolbarVisible = false;
                Assert.DoesNotContain(bars, b => b.Visible);
                // new plot window
                var before = Application.OpenForms.OfType<MainForm>().ToList();
                host.Click("New plot window");
                // Forms that were open before the click are subtracted, so exactly one new
                // MainForm must appear. Disposing it keeps it out of Application.OpenForms, which
                // Host.Drive also searches.
                var opened = Application.OpenForms.OfType<MainForm>().Except(before).ToList();
                Assert.Single(opened);
                opened[0].Dispose();
                // clearing lines and labels only
                plot.ClearChart();
                // ClearChart with no argument is expected to remove the node lines and labels but
                // keep the five BaseNodes rows, so Refresh stays enabled.
                Assert.Empty(host.Diagram.AxisX.ConstantLines);
                Assert.Empty(Axis(host, "Node").CustomLabels);
                Assert.Equal(5, plot.ProfilePlotDataSource.NetworkData.Tables["BaseNodes"].Rows.Count);
                Assert.True(host.Tool("Refresh").Enabled);
                // clearing all data
                plot.ClearChart(true);
                // ClearChart(true) also empties the tables. The time title goes blank and Refresh
                // is disabled, yet defined series such as Ground level remain.
                Assert.Empty(plot.ProfilePlotDataSource.NetworkData.Tables["BaseNodes"].Rows);
                Assert.Equal(string.Empty, host.Chart.Titles[2].Text);
                Assert.False(host.Tool("Refresh").Enabled);
                Assert.Contains(host.Chart.Series.Cast<Series>(), s => s.Name == "Ground level");
            }
        }

        /// <summary>
        /// Host(false) skips New plot, so this test reads the series the plot defines before any
        /// data is loaded.
        /// </summary>
        [Fact]
        public void DefaultSeriesTakeTheirGroupStyleAndKeepUniqueNames()
        {
            using (var host = new Host(false))
            {
                var series = host.Plot.Series;
                // Comparing the distinct count with the full count fails on any repeated name.
                Assert.Equal(series.Count, series.Select(s => s.Name).Distinct().Count());
                foreach (var name in new[] { "Ground level", "Ground level c", "Ground level e" })
                {
                    // All three ground-level variants are expected to share the group's title,
                    // colour and visibility.
                    var s = series.Single(p => p.Name == name);
                    Assert.Equal("Ground level", s.Title);
                    Assert.Equal(Color.DarkGreen, s.LineColor);
                    Assert.True(s.Visible);
                }
                Assert.All(series.Where(s => s.GroupName == "NodeLevel"), s => Assert.Equal(3, s.Width));
                // ungrouped series keep their own titles
                Assert.Equal("Node", series.Single(s => s.Name == "Node Id").Title);
                Assert.Equal("Length [m]", series.Single(s => s.Name == "Edge Length").Title);
            }
        }

        /// <summary>
        /// The OnPlotUpdate handler edits the network tables each time the plot updates, so both
        /// Refresh clicks below build the axes from the altered rows.
        /// </summary>
        [Fact]
        public void ExtraXAxesLabelNodesStripEdgesStackSameSpansAndPoolEqualNeighbours()
        {
            using (var host = new Host())
            {
                var plot = host.Plot;
                plot.OnPlotUpdate += (s, e) =>
                {
                    var tables = plot.ProfilePlotDataSource.NetworkData.Tables;
                    // a second edge on L2's span, an edge of no length, a second node at N3's place
                    tables["BaseEdges"].Rows.Add(tables["BaseEdges"].Rows[1].ItemArray);
                    // Rows[4] is the copy just added after the four original edges at indexes 0 to
                    // 3. Renaming it gives a second edge, L2b of subtype Culvert, on L2's span.
                    var last = tables["BaseEdges"].Rows[4];
                    last["Id"] = "L2b";
                    last["SubType"] = "Culvert";
                    // This copy of the last edge, moved to 310, has no length. The Edge axis below
                    // still shows four strips, so no strip is expected for it.
                    tables["BaseEdges"].Rows.Add(tables["BaseEdges"].Rows[3].ItemArray)["Position"] = 310d;
                    // N3b copies N3 at position 200, and the Node axis is still expected to show
                    // five labels.
                    tables["BaseNodes"].Rows.Add(tables["BaseNodes"].Rows[2].ItemArray)["Id"] = "N3b";
                };
                // Each appearance with IsExtraXAxis is expected to add a secondary axis titled by
                // its Title; ShowXAxisOnTop is expected to give that axis Far alignment.
                plot.SetSeriesAppearance(new SeriesAppearance { Name = "Edge Type", Title = "Edge type", IsExtraXAxis = true, ShowXAxisOnTop = true });
                plot.SetSeriesAppearance(new SeriesAppearance { Name = "Edge Description", Title = "Edge text", IsExtraXAxis = true });
                host.Click("Refresh");
                Assert.Equal(new[] { "N1@0", "N2@80", "N3@200", "N4@215", "N5@310" }, Labels(Axis(host, "Node")));
                // L2 and L2b share the span 80-200, so their names stack in one strip.
                Assert.Equal(new[] { "L1@0-80", "L2" + Environment.NewLine + "L2b@80-200", "L3@200-215", "L4@215-310" }, Strips(Axis(host, "Edge")));
                // numbers formatted; Length does not pool
                Assert.Equal("80.00@0-80", Strips(Axis(host, "Length [m]"))[0]);
                // pooling: equal neighbours widen one strip; the same span then gets a strip of its own
                var type = Axis(host, "Edge type");
                // L1 and L2 are adjacent Pipe edges, so pooling widens one strip to 0-200. L2b's
                // Culvert on the same 80-200 span then gets a strip of its own, listed last.
                Assert.Equal(new[] { "Pipe@0-200", "Weir@200-215", "Pipe@215-310", "Culvert@80-200" }, Strips(type));
                Assert.Equal(AxisAlignment.Far, type.Alignment);
                Assert.NotEqual(DefaultBoolean.False, type.Visibility);
                // an axis with no label text stays hidden
                Assert.Equal(DefaultBoolean.False, Axis(host, "Edge text").Visibility);
                // without pooling each edge has its strip and the same span stacks
                plot.Series.Single(s => s.Name == "Edge Type").AllowLabelPooling = false;
                // With pooling off, the Pipe edges keep separate strips, and Pipe and Culvert on
                // 80-200 stack into one strip.
                host.Click("Refresh");
                Assert.Equal(new[] { "Pipe@0-80", "Pipe" + Environment.NewLine + "Culvert@80-200", "Weir@200-215", "Pipe@215-310" }, Strips(Axis(host, "Edge type")));
            }
        }
    }
}
