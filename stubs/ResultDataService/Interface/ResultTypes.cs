// Stand-in for the result engine's data-service interface types (TsFileProperties, TsItemSet, ...).
using System;
using System.Collections.Generic;

namespace LANNOLOR.ResultPresenter.ResultDataService.Interface
{
    /// <summary>Kind of network element a result item belongs to.</summary>
    public enum NetElementType
    {
        Node,
        BranchUpstreamEnd,
        BranchDownstreamEnd,
        NetBranch,
        CatchmentNode,
        CatchmentNodeCyclic,
        CatchmentOutFlow
    }

    /// <summary>Kind of time-series file; Res1D is the default.</summary>
    public enum TsFileType
    {
        Res1D,
        Dfs0
    }

    /// <summary>A physical quantity: its id (e.g. "WaterLevel") and a description.</summary>
    public class Quantity
    {
        public string Id { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return Description ?? Id;
        }
    }

    /// <summary>A result item of a file: a quantity on one kind of network element.</summary>
    public class TsItemSet
    {
        public Quantity Q { get; set; }
        public string Description { get; set; }
        public NetElementType NetType { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? (Q == null ? string.Empty : Q.ToString()) : Description;
        }
    }

    /// <summary>An opened result file.</summary>
    public interface IResultDataset
    {
        /// <summary>All time steps when allSteps is true, otherwise only the first and the last.</summary>
        List<DateTime> GetDateTimes(bool allSteps);

        IList<TsItemSet> GetTsItemSet();

        /// <summary>Values of an item per element id, one value per time step, in file order.</summary>
        IList<KeyValuePair<string, double[]>> GetValues(TsItemSet itemSet);
    }

    /// <summary>What is known of a result file: path, type, time steps and the item sets it holds.</summary>
    public class TsFileProperties
    {
        public TsFileProperties()
        {
            DateTimes = new List<DateTime>();
            DataTypesContained = new Dictionary<TsItemSet, bool>();
        }

        public string FilePath { get; set; }
        public TsFileType TsType { get; set; }
        public List<DateTime> DateTimes { get; set; }

        /// <summary>Item sets of the file; the flag tells whether the item is offered.</summary>
        public Dictionary<TsItemSet, bool> DataTypesContained { get; private set; }

        /// <summary>Starts the item list anew with the given sets (null for none), each flagged true.</summary>
        public void Initilize(IEnumerable<TsItemSet> itemSets)
        {
            DataTypesContained = new Dictionary<TsItemSet, bool>();
            if (itemSets == null) return;
            foreach (var set in itemSets)
                DataTypesContained[set] = true;
        }

        public override string ToString()
        {
            return FilePath;
        }
    }
}
