using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.ResultPresenter.ResultDataService;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;

namespace LANNOLOR.Chart.ProfilePlot.Res1D
{
    /// <summary>
    /// Moves result values from a result file into the time-series tables of a profile plot data source.
    /// </summary>
    public static class Res1DServiceHelper
    {
        /// <summary>
        /// Reads every item of the given net type from the file into TimeSeriesNodes (nodes) or
        /// TimeSeriesEdges (all other types), replacing the rows of the items (quantity ids) that it
        /// holds for that net type, while the rows of other items stay, and sets
        /// AllDateTimes to the file's time steps. Each value is placed where its element lies in the
        /// profile (Nodes, else BaseNodes; Links, else BaseEdges, by Id): a node at its Position, an
        /// edge at its middle. Elements not in the profile are skipped. Answers false, changing
        /// nothing, when the file can't be read.
        /// </summary>
        public static bool ReadTimeSeriesData(IProfilePlotDataSource dataSource, string file, NetElementType netType)
        {
            if (dataSource == null || string.IsNullOrEmpty(file)) return false;
            try
            {
                var result = new ResultDatasetRes1D(file);
                var times = result.GetDateTimes(true);
                bool isNode = netType == NetElementType.Node;
                var data = dataSource.NetworkData;
                var table = data.Tables[isNode ? "TimeSeriesNodes" : "TimeSeriesEdges"];
                var elements = new Dictionary<string, DataRow>();
                foreach (var name in isNode ? new[] { "Nodes", "BaseNodes" } : new[] { "Links", "BaseEdges" })
                {
                    foreach (DataRow link in data.Tables[name].Rows)
                    {
                        var id = Convert.ToString(link["Id"]);
                        if (!link.IsNull("Position") && !elements.ContainsKey(id))
                            elements[id] = link;
                    }
                }
                string netName = netType.ToString();
                var sets = result.GetTsItemSet().Where(s => s.NetType == netType).ToList();
                var items = new HashSet<string>(sets.Select(s => s.Q.Id));

                var rows = new List<DataRow>();
                foreach (var set in sets)
                {
                    foreach (var element in result.GetValues(set))
                    {
                        DataRow link;
                        if (!elements.TryGetValue(element.Key, out link)) continue;
                        double start = Convert.ToDouble(link["Position"]);
                        double end = isNode || link.IsNull("PositionEnd") ? start : Convert.ToDouble(link["PositionEnd"]);
                        for (int i = 0; i < times.Count; i++)
                        {
                            var row = table.NewRow();
                            row["Id"] = element.Key;
                            row["Position"] = (start + end) / 2;
                            row["PositionEnd"] = end;
                            row["DateTime"] = times[i];
                            row["Value"] = element.Value[i];
                            row["ItemType"] = set.Q.Id;
                            row["NetType"] = netName;
                            rows.Add(row);
                        }
                    }
                }
                // The table changes only once everything has been read.
                table.BeginLoadData();
                foreach (var row in table.Rows.Cast<DataRow>().Where(r => Convert.ToString(r["NetType"]) == netName && items.Contains(Convert.ToString(r["ItemType"]))).ToList())
                    table.Rows.Remove(row);
                foreach (var row in rows)
                    table.Rows.Add(row);
                table.EndLoadData();
                dataSource.AllDateTimes.Clear();
                dataSource.AllDateTimes.AddRange(times);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
