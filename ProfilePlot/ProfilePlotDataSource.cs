// The data of a profile: the network tables the host fills, and result values per time step.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LANNOLOR.Chart.ProfilePlot.Interface;

namespace LANNOLOR.Chart.ProfilePlot
{
    /// <summary>
    /// NetworkData holds, with Position/PositionEnd as distances along the profile:
    /// BaseNodes, BaseNodes2, BaseNodes3 (node levels and labels), BaseEdges (edge labels, type
    /// and PositionZ of the type label), Nodes, Links, Pumps, Orifices, Weirs, CurbInlets, Valves
    /// (Id, Position, PositionEnd of the selectable elements), and TimeSeriesNodes and
    /// TimeSeriesEdges: one row per element, position, quantity (ItemType) and time step.
    /// A result is placed where its element lies in the current network tables (a node at its
    /// Position, an edge at its middle), so it follows a reversed or refreshed profile; the
    /// result rows are kept aside per item, as the control empties every table before a refill and
    /// reads only some files again.
    /// </summary>
    public class ProfilePlotDataSource : IProfilePlotDataSource
    {
        private static readonly string[] NodeLabels = { "Id", "Description", "AssetName", "NetworkType", "Type", "ElementStatus", "DataSource" };
        private static readonly string[] NodeLevels = { "Position", "PositionEnd", "GroundLevel", "BottomLevel", "BottomLevel2", "BottomLevel2OpenCRS", "BottomLevel2OpenCRSXY1", "BottomLevel2OpenCRSXY2", "CriticalLevel" };
        private static readonly string[] EdgeLabels = { "Id", "Description", "AssetName", "NetworkType", "Type", "SubType", "ElementStatus", "DataSource" };
        private static readonly string[] EdgeValues = { "Position", "PositionEnd", "PositionZ", "Length", "Height" };
        private static readonly string[] Elements = { "Nodes", "Links", "Pumps", "Orifices", "Weirs", "CurbInlets", "Valves" };
        public static readonly string[] TimeSeriesTables = { "TimeSeriesNodes", "TimeSeriesEdges" };

        private readonly Dictionary<string, DataTable> _kept = new Dictionary<string, DataTable>();
        private readonly HashSet<string> _changed = new HashSet<string>();

        public ProfilePlotDataSource()
        {
            NetworkData = new DataSet("NetworkData");
            AllDateTimes = new List<DateTime>();
            foreach (var name in new[] { "BaseNodes", "BaseNodes2", "BaseNodes3" })
                AddTable(name, NodeLabels, NodeLevels).Columns.Add("Swapped", typeof(bool));
            AddTable("BaseEdges", EdgeLabels, EdgeValues).Columns.Add("Swapped", typeof(bool));
            foreach (var name in Elements)
                AddTable(name, new[] { "Id" }, new[] { "Position", "PositionEnd" });
            foreach (var name in TimeSeriesTables)
            {
                var table = AddTable(name, new[] { "Id" }, new[] { "Position", "PositionEnd" });
                table.Columns.Add("DateTime", typeof(DateTime));
                table.Columns.Add("Value", typeof(double));
                table.Columns.Add("ItemType", typeof(string));
                table.Columns.Add("NetType", typeof(string));
                var tableName = name;
                table.RowChanged += (sender, e) => _changed.Add(tableName);
            }
        }

        public DataSet NetworkData { get; private set; }
        public List<DateTime> AllDateTimes { get; set; }

        public double MaxX
        {
            get
            {
                var positions = NetworkData.Tables.Cast<DataTable>().Where(t => !TimeSeriesTables.Contains(t.TableName))
                    .SelectMany(t => t.Rows.Cast<DataRow>().SelectMany(r => new[] { r["Position"], r["PositionEnd"] }))
                    .Where(v => v != DBNull.Value).Select(Convert.ToDouble).ToList();
                return positions.Any() ? positions.Max() : double.NaN;
            }
        }

        /// <summary>The time of a step, or DateTime 0 for a step that does not exist.</summary>
        public DateTime GetTimeStep(int index)
        {
            return index >= 0 && index < AllDateTimes.Count ? AllDateTimes[index] : new DateTime(0);
        }

        public List<KeyValuePair<double, List<double>>> GetTimeSeriesData(string tableName, string netElementType, string itemType)
        {
            return Points(tableName, netElementType, itemType)
                .Select(p => new KeyValuePair<double, List<double>>(p.Key, p.Value.Select(r => Convert.ToDouble(r["Value"])).ToList())).ToList();
        }

        public List<KeyValuePair<double, double?>> GetTimeSeriesData(string tableName, string netElementType, string itemType, int timeStep)
        {
            var time = GetTimeStep(timeStep);
            return Points(tableName, netElementType, itemType).Select(p =>
            {
                var row = p.Value.FirstOrDefault(r => (DateTime)r["DateTime"] == time);
                return new KeyValuePair<double, double?>(p.Key, row == null ? (double?)null : Convert.ToDouble(row["Value"]));
            }).ToList();
        }

        private DataTable AddTable(string name, IEnumerable<string> texts, IEnumerable<string> numbers)
        {
            var table = NetworkData.Tables.Add(name);
            foreach (var column in texts)
                table.Columns.Add(column, typeof(string));
            foreach (var column in numbers)
                table.Columns.Add(column, typeof(double));
            return table;
        }

        /// <summary>
        /// The rows of one quantity, grouped per element and position, in order along the profile,
        /// each group in time order.
        /// </summary>
        private IEnumerable<KeyValuePair<double, List<DataRow>>> Points(string tableName, string netElementType, string itemType)
        {
            var table = tableName == null ? null : NetworkData.Tables[tableName];
            if (table == null || !table.Columns.Contains("Value"))
                return Enumerable.Empty<KeyValuePair<double, List<DataRow>>>();
            DataTable kept;
            _kept.TryGetValue(tableName, out kept);
            if (table.Rows.Count > 0 && (_changed.Remove(tableName) || kept == null))
            {
                // An emptied table that a file refilled holds only that file's items: the kept
                // rows of the other items stay.
                var copy = table.Copy();
                var items = new HashSet<string>(table.Rows.Cast<DataRow>().Select(Item));
                if (kept != null)
                    foreach (var row in kept.Rows.Cast<DataRow>().Where(r => !items.Contains(Item(r))))
                        copy.ImportRow(row);
                _kept[tableName] = kept = copy;
            }
            if (kept != null)
                table = kept;
            var x = Positions(tableName == TimeSeriesTables[1]);
            return table.Rows.Cast<DataRow>()
                .Where(r => Convert.ToString(r["ItemType"]) == itemType && r["Position"] != DBNull.Value && r["DateTime"] != DBNull.Value)
                .Where(r => string.IsNullOrEmpty(netElementType) || r.IsNull("NetType") || Convert.ToString(r["NetType"]) == netElementType)
                .GroupBy(r => new { Id = Convert.ToString(r["Id"]), Position = x.ContainsKey(Convert.ToString(r["Id"])) ? x[Convert.ToString(r["Id"])] : Convert.ToDouble(r["Position"]) })
                .OrderBy(g => g.Key.Position)
                .Select(g => new KeyValuePair<double, List<DataRow>>(g.Key.Position, g.OrderBy(r => (DateTime)r["DateTime"]).ToList()));
        }

        private static string Item(DataRow row)
        {
            return row["NetType"] + "/" + row["ItemType"];
        }

        /// <summary>Where each node (its Position) or edge (its middle) lies in the current network tables.</summary>
        private Dictionary<string, double> Positions(bool edges)
        {
            var positions = new Dictionary<string, double>();
            foreach (var name in edges ? new[] { "Links", "BaseEdges" } : new[] { "Nodes", "BaseNodes" })
            {
                foreach (DataRow row in NetworkData.Tables[name].Rows)
                {
                    var id = Convert.ToString(row["Id"]);
                    if (row.IsNull("Position") || positions.ContainsKey(id)) continue;
                    var position = Convert.ToDouble(row["Position"]);
                    positions[id] = edges && !row.IsNull("PositionEnd") ? (position + Convert.ToDouble(row["PositionEnd"])) / 2 : position;
                }
            }
            return positions;
        }
    }
}
