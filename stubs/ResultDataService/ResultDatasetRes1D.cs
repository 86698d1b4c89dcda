// Stand-in for the result engine's Res1D reader: reads the small text format below, not real Res1D files.
//
// Format (UTF-8 text, invariant culture, fields separated by blanks):
//   # result stand-in v1                              first line, exactly this
//   # any comment                                     lines starting with '#' and blank lines are skipped
//   TIMES 2026-01-01T00:00:00 2026-01-01T01:00:00 ... the time steps, ascending, once, before any ITEM
//   ITEM WaterLevel Node "Water level"               quantity id, NetElementType name, description
//   N1 1.2 1.3 ...                                   element id and one value per time step
// Each ITEM is followed by its element lines. Anything else makes the constructor throw InvalidDataException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;

namespace LANNOLOR.ResultPresenter.ResultDataService
{
    /// <summary>A result file read whole on construction.</summary>
    public class ResultDatasetRes1D : IResultDataset
    {
        /// <summary>First line of every stand-in result file.</summary>
        public const string Header = "# result stand-in v1";

        readonly List<DateTime> _times = new List<DateTime>();
        readonly List<TsItemSet> _sets = new List<TsItemSet>();
        readonly Dictionary<TsItemSet, List<KeyValuePair<string, double[]>>> _values = new Dictionary<TsItemSet, List<KeyValuePair<string, double[]>>>();

        /// <summary>Reads the file; throws FileNotFoundException or InvalidDataException.</summary>
        public ResultDatasetRes1D(string file)
        {
            FilePath = file;
            var lines = File.ReadAllLines(file);
            if (lines.Length == 0 || lines[0].Trim() != Header)
                throw new InvalidDataException(string.Format("{0} is not a result file.", file));

            var inv = CultureInfo.InvariantCulture;
            List<KeyValuePair<string, double[]>> current = null;
            bool timesRead = false;
            for (int n = 1; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (f[0] == "TIMES" && !timesRead)
                    {
                        timesRead = true;
                        foreach (var t in f.Skip(1))
                        {
                            var time = DateTime.Parse(t, inv, DateTimeStyles.None);
                            if (_times.Count > 0 && time <= _times[_times.Count - 1])
                                throw new FormatException("time steps are not ascending");
                            _times.Add(time);
                        }
                    }
                    else if (f[0] == "ITEM" && timesRead && f.Length >= 3)
                    {
                        var netType = (NetElementType)Enum.Parse(typeof(NetElementType), f[2]);
                        var parts = line.Split(new[] { '"' }, 3);
                        string description = parts.Length == 3 ? parts[1] : f[1];
                        var set = new TsItemSet
                        {
                            Q = new Quantity { Id = f[1], Description = description },
                            Description = description,
                            NetType = netType
                        };
                        _sets.Add(set);
                        _values[set] = current = new List<KeyValuePair<string, double[]>>();
                    }
                    else if (current != null && f.Length == _times.Count + 1)
                    {
                        current.Add(new KeyValuePair<string, double[]>(f[0], f.Skip(1).Select(v => double.Parse(v, NumberStyles.Float, inv)).ToArray()));
                    }
                    else
                    {
                        throw new FormatException("unexpected line");
                    }
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
                {
                    throw new InvalidDataException(string.Format("{0}, line {1}: {2}", file, n + 1, e.Message), e);
                }
            }
            if (!timesRead)
                throw new InvalidDataException(string.Format("{0} has no time steps.", file));
        }

        public string FilePath { get; private set; }

        public List<DateTime> GetDateTimes(bool allSteps)
        {
            if (allSteps || _times.Count < 2)
                return new List<DateTime>(_times);
            return new List<DateTime> { _times[0], _times[_times.Count - 1] };
        }

        public IList<TsItemSet> GetTsItemSet()
        {
            return _sets.ToList();
        }

        public IList<KeyValuePair<string, double[]>> GetValues(TsItemSet itemSet)
        {
            List<KeyValuePair<string, double[]>> values;
            return itemSet != null && _values.TryGetValue(itemSet, out values) ? values.ToList() : new List<KeyValuePair<string, double[]>>();
        }
    }
}
