/*
 * Holds the profile plot's result choices as properties whose setters all go through Set. Set
 * stores the value and then notifies listeners with the calling property's name, so a bound dialog
 * or control can react to each assignment. The file list and both strings are kept non-null, while
 * the file, data type and date start unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;

namespace LANNOLOR.Chart.ProfilePlot.Res1D
{
    /// <summary>
    /// The result items known to a profile plot: the result files and the current choice of file,
    /// data type, plot type, title, group and date. Every change raises PropertyChanged.
    /// </summary>
    public class Result : INotifyPropertyChanged
    {
        IList<TsFileProperties> _resultFiles = new List<TsFileProperties>();
        TsFileProperties _currentResultFile;
        TsItemSet _currentResultDataType;
        /// <summary>
        /// Starts at Average. Average shares the value 0 with TimeAverage, Snapshot and Statistics,
        /// so any of those names reads back as this same choice.
        /// </summary>
        Res1DPlotType _currentResultPlotType = Res1DPlotType.Average;
        string _plotTitle = string.Empty;
        string _plotGroup = string.Empty;
        /// <summary>
        /// Holds default(DateTime) until a date is assigned.
        /// </summary>
        DateTime _currentResultDateTime;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The result files offered; never null (null sets an empty list).</summary>
        public IList<TsFileProperties> ResultFiles
        {
            get { return _resultFiles; }
            set { Set(ref _resultFiles, value ?? new List<TsFileProperties>()); }
        }

        public TsFileProperties CurrentResultFile
        {
            get { return _currentResultFile; }
            set { Set(ref _currentResultFile, value); }
        }

        public TsItemSet CurrentResultDataType
        {
            get { return _currentResultDataType; }
            set { Set(ref _currentResultDataType, value); }
        }

        public Res1DPlotType CurrentResultPlotType
        {
            get { return _currentResultPlotType; }
            set { Set(ref _currentResultPlotType, value); }
        }

        public string PlotTitle
        {
            get { return _plotTitle; }
            // A null title is stored as empty text, so readers need no null check.
            set { Set(ref _plotTitle, value ?? string.Empty); }
        }

        public string PlotGroup
        {
            get { return _plotGroup; }
            set { Set(ref _plotGroup, value ?? string.Empty); }
        }

        public DateTime CurrentResultDateTime
        {
            get { return _currentResultDateTime; }
            set { Set(ref _currentResultDateTime, value); }
        }

        /// <summary>
        /// Assigns without comparing to the old value, so setting the same value again still raises
        /// PropertyChanged. CallerMemberName fills name with the calling property, for example
        /// "PlotTitle".
        /// </summary>
        void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            // Copying the delegate first means a handler removed between the check and the call
            // cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
