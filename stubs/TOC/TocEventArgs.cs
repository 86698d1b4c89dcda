// Stand-in for the table-of-contents (legend) library: the arguments of a visibility change.
using System;
using LANNOLOR.Chart.TOC.Interface;

namespace LANNOLOR.Chart.TOC
{
    public class TocEventArgs : EventArgs
    {
        public TocEventArgs(Grouping grouping)
        {
            Grouping = grouping;
        }

        /// <summary>Default: one entry changed; Source or Group: every entry of that node.</summary>
        public Grouping Grouping { get; set; }
    }
}
