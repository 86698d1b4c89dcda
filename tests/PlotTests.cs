/*
 * Checks that the plot draws its data. The first test uses the Host's sample data and expects it
 * in named series, node constant lines, label axes and annotations. The second test hosts a bare
 * ProfilePlotControl in its own form, adds a BarRange series and hides one series before any data
 * is set, and only then gives the control tables filled by MainForm.FillTables. It then follows a
 * New plot and a hide-and-show through the table of contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using LANNOLOR.Chart.ProfilePlot;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.ProfilePlot.UI;
using ProfilePlotExample;
using Xunit;

namespace ProfilePlot.Tests
{
    public class PlotTests
    {
        [Fact]
        public void HostDataSourceIsPlottedWithLevelsLabelsAndLines()
        {
            using (var host = new Host(false))
            {
                var ground = host.Series("Ground level");
                // The arguments are the x positions of the five nodes along the profile.
                Assert.Equal(new[] { 0d, 80, 200, 215, 310 }, ground.Points.Cast<SeriesPoint>().Select(p => p.NumericalArgument));
                Assert.Equal(12d, ground.Points[0].Values[0]);
                Assert.Equal(6.1, host.Series("Bottom level").Points[3].Values[0]);
                Assert.Equal(11.5, host.Series("Critical level c1").Points[0].Values[0]);
                Assert.Equal(11.5, host.Series("Critical level").Points[0].Values[0]);
                // node level bars span bottom to ground
                Assert.Equal(new[] { 8d, 12 }, host.Series("Node level").Points[0].Values.Take(2));
                // a vertical line with the node's label at each node
                Assert.Equal(new[] { "N1", "N2", "N3", "N4", "N5" }, host.Diagram.AxisX.ConstantLines.Cast<ConstantLine>().Select(c => c.Title.Text));
                // label axes below the plot: node ids and edge ids, and the edge type labels
                var labels = host.Diagram.SecondaryAxesX.Cast<SecondaryAxisX>().SelectMany(a => a.CustomLabels.Cast<CustomAxisLabel>().Select(l => l.Name)
                    .Concat(a.Strips.Cast<Strip>().Select(s => s.AxisLabelText))).ToList();
                Assert.Contains("N3", labels);
                Assert.Contains("L2", labels);
                var annotations = host.Chart.AnnotationRepository.OfType<TextAnnotation>().Select(a => a.Text).ToList();
                // The sample's edges yield three Pipe labels and one Weir label.
                Assert.Equal(3, annotations.Count(t => t == "Pipe"));
                Assert.Contains("Weir", annotations);
                // the x-axis caption box names the visible label axes
                Assert.Contains("Node", host.Chart.Annotations.OfType<TextAnnotation>().Single(a => a.Name == "XAxisText").Text);
            }
        }

        [Fact]
        public void HostSeriesAddedHiddenOrAsRangeBarsArePlotted()
        {
            using (var form = new Form())
            {
                // The control sits on a form that is shown before any series is configured.
                var plot = new ProfilePlotControl { Dock = DockStyle.Fill };
                form.Controls.Add(plot);
                form.Show();
                // A BarRange series over two columns plots each node as a bar from the first
                // column to the second, here bottom 8 to ground 12 at the first node.
                plot.Series.Add(new NodeSeries { Name = "Span", TableName = "BaseNodes", ColumnNames = new List<string> { "BottomLevel", "GroundLevel" }, PlotType = PlotType.BarRange });
                // Hidden before any data source is set, then checked to stay hidden once data
                // arrives.
                plot.Series.Single(s => s.Name == "Ground level").Visible = false;
                var data = new ProfilePlotDataSource();
                MainForm.FillTables(data, false);
                plot.ProfilePlotDataSource = data;
                var chart = Host.Find<ChartControl>(plot);
                Func<string, Series> series = name => chart.Series.Cast<Series>().Single(s => s.Name == name);
                Assert.Equal(new[] { 8d, 12 }, series("Span").Points[0].Values.Take(2));
                Assert.False(series("Ground level").Visible);
                // the hidden series that carry the edge type labels stay shown, so a new plot draws them
                plot.OnNewPlot += (s, e) => MainForm.FillTables(data, false);
                plot.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.ToolTipText == "New plot").PerformClick();
                var pipes = chart.AnnotationRepository.OfType<TextAnnotation>().Where(a => a.Text == "Pipe").ToList();
                Assert.Equal(3, pipes.Count);
                // Each Pipe annotation is anchored to a series point whose series is visible.
                Assert.All(pipes, a => Assert.True(((SeriesPointAnchorPoint)a.AnchorPoint).SeriesPoint.Series.Visible));
                // shown from the table of contents, the series hidden when added draws its data
                var tree = Host.Find<TreeView>(Host.Find<LANNOLOR.Chart.TOC.TableOfContent>(plot), "treeView");
                var node = HostTests.Nodes(tree.Nodes).First(n => n.Text == "Ground level");
                // Unchecking and then checking the node makes the tree report a change to checked,
                // which should show the series.
                node.Checked = false;
                node.Checked = true;
                Assert.True(series("Ground level").Visible);
                // The series now holds data, for example the ground level of 12 at the first node.
                Assert.Equal(12d, series("Ground level").Points[0].Values[0]);
            }
        }
    }
}
