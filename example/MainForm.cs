// Example host: a form that places ProfilePlotControl, fills the network tables of a small
// profile and answers the control's events.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LANNOLOR.Chart.ProfilePlot;
using LANNOLOR.Chart.ProfilePlot.UI;

namespace ProfilePlotExample
{
    /// <summary>
    /// Hosts one control and one data source. The tables are refilled whenever the control asks for
    /// a new or updated plot.
    /// </summary>
    public class MainForm : Form
    {
        // Node id, ground level, bottom level, critical level.
        private static readonly object[][] NodeRows =
        {
            new object[] { "N1", 12.0, 8.0, 11.5 },
            new object[] { "N2", 11.5, 7.4, 11.0 },
            new object[] { "N3", 11.8, 6.9, 11.2 },
            new object[] { "N4", 10.9, 6.1, 10.4 },
            new object[] { "N5", 10.2, 5.5, 9.8 }
        };

        // Edge id, type, length, height; edge i runs from node i to node i + 1.
        private static readonly object[][] EdgeRows =
        {
            new object[] { "L1", "Pipe", 80.0, 0.6 },
            new object[] { "L2", "Pipe", 120.0, 0.8 },
            new object[] { "L3", "Weir", 15.0, 0.5 },
            new object[] { "L4", "Pipe", 95.0, 1.0 }
        };

        private readonly ProfilePlotControl _plot = new ProfilePlotControl { Dock = DockStyle.Fill };
        private readonly ProfilePlotDataSource _data = new ProfilePlotDataSource();
        /// <summary>
        /// Flipped by OnReversePlot and read only by the next FillTables call, so the order of the
        /// profile changes at the next refill.
        /// </summary>
        private bool _reversed;

        public MainForm()
        {
            Text = "Profile plot example";
            Size = new Size(1100, 700);
            Controls.Add(_plot);
            // The tables are filled before the source is handed over, so the control receives a
            // profile that already holds rows.
            FillTables(_data, _reversed);
            _plot.ProfilePlotDataSource = _data;
            _plot.OnNewPlot += (sender, e) => FillTables(_data, _reversed);
            _plot.OnPlotUpdate += (sender, e) => FillTables(_data, _reversed);
            _plot.OnReversePlot += (sender, e) => _reversed = !_reversed;
            // Each new window builds its own data source and tables.
            _plot.CreatePlotDocument += (sender, e) => new MainForm().Show();
            // Resolved against the program's folder, not the working directory.
            var sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.res1d");
            _plot.ResultFiles.Add(ProfilePlotHelper.GetTsFileProperties(sample));
        }

        /// <summary>
        /// Fills the network tables of the profile N1 to N5, or N5 to N1 when reversed.
        /// </summary>
        public static void FillTables(ProfilePlotDataSource data, bool reversed)
        {
            var tables = data.NetworkData.Tables;
            var count = NodeRows.Length;
            var positions = new double[count];
            // Positions are running sums of the edge lengths: 0, 80, 200, 215 and 310.
            for (var i = 1; i < count; i++)
                positions[i] = positions[i - 1] + (double)EdgeRows[i - 1][2];
            // When reversed, each position is measured from the far end, so N5 sits at 0 and N1 at
            // 310.
            Func<int, double> at = i => reversed ? positions[count - 1] - positions[i] : positions[i];
            for (var i = 0; i < count; i++)
            {
                var node = NodeRows[i];
                // Every node gets the same row in each of the three node tables.
                foreach (var name in new[] { "BaseNodes", "BaseNodes2", "BaseNodes3" })
                {
                    var row = tables[name].NewRow();
                    row["Id"] = node[0];
                    row["Description"] = "Manhole " + node[0];
                    row["Type"] = "Manhole";
                    row["Position"] = row["PositionEnd"] = at(i);
                    row["GroundLevel"] = node[1];
                    row["BottomLevel"] = row["BottomLevel2"] = node[2];
                    row["CriticalLevel"] = node[3];
                    row["Swapped"] = reversed;
                    tables[name].Rows.Add(row);
                }
                // The values go in column order (Id, Position, PositionEnd), so they rely on the
                // Nodes table's column layout.
                tables["Nodes"].Rows.Add(node[0], at(i), at(i));
            }
            for (var i = 0; i < count - 1; i++)
            {
                var edge = EdgeRows[i];
                // Min and max keep start at or below end after reversal. For example, L1 reversed
                // runs from 230 to 310, not from 310 to 230.
                double start = Math.Min(at(i), at(i + 1)), end = Math.Max(at(i), at(i + 1));
                var row = tables["BaseEdges"].NewRow();
                row["Id"] = edge[0];
                row["Type"] = row["SubType"] = edge[1];
                row["Position"] = start;
                row["PositionEnd"] = end;
                // This is the mean of the two bottom levels plus 1.5. For L1 that is (8.0 + 7.4) /
                // 2 + 1.5 = 9.2.
                row["PositionZ"] = ((double)NodeRows[i][2] + (double)NodeRows[i + 1][2]) / 2 + 1.5;
                row["Length"] = edge[2];
                row["Height"] = edge[3];
                row["Swapped"] = reversed;
                tables["BaseEdges"].Rows.Add(row);
                // Result values for edges are looked up in Links before BaseEdges, by this Id.
                tables["Links"].Rows.Add(edge[0], start, end);
            }
        }
    }

    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs and the clipboard.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
