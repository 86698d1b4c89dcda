/*
 * Builds and refreshes the secondary X axes that label positions along the profile from one column
 * of a series' data table, and handles the toolbar actions of the plot control.
 * UpdateSecondaryAxisX creates the series and its axis on first use through
 * CreateSeriesForAdditionalXAxis, which records them in _dictionarySeries and
 * _dictionaryExtraXAxis; later calls clear and rebuild the axis labels from the table rows. Node
 * series get point labels at their end position, while edge series get transparent hatched strips
 * spanning start to end, which may merge or be extended. The toolbar handlers reset zoom, print or
 * export the network data, open the options dialog, copy the chart image, raise events to the host
 * and remove Reach and Link series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraPrinting;

using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.ProfilePlot.UI.Properties;
using LANNOLOR.Chart.TOC.GUI;

using Scale = LANNOLOR.Chart.ProfilePlot.Interface.Scale;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    public partial class ProfilePlotControl : UserControl, IProfilePlot
    {
        /// <summary>
        /// Rebuilds the labels, range, title and visibility of the secondary X axis belonging to
        /// plotSeries, creating the series and axis first if the series is flagged as an extra X
        /// axis but not yet registered.
        /// </summary>
        private void UpdateSecondaryAxisX(IPlotSeries plotSeries)
        {
            // An unregistered series that is not flagged as an extra X axis has no axis to update.
            if (!_dictionarySeries.ContainsKey(plotSeries) && !plotSeries.IsExtraXAxis)
            {
                return;
            }

            if (!_dictionarySeries.ContainsKey(plotSeries))
            {
                // First call for a flagged series; after this the lookup below cannot miss.
                CreateSeriesForAdditionalXAxis(plotSeries);
            }

            Series serie = _dictionarySeries[plotSeries];

            // A key mapped to a null series stops the update here.
            if (serie == null)
            {
                return;
            }

            // check
            if (!_dictionaryExtraXAxis.ContainsKey(serie))
            {
                // Series with no entry in _dictionaryExtraXAxis have no secondary axis, so nothing
                // is changed.
                return;
            }

            if (string.IsNullOrEmpty(plotSeries.ColumnName))
            {
                return;
            }

            var secondaryAxisX = _dictionaryExtraXAxis[serie];

            // CreateSeriesForAdditionalXAxis binds a DataTable here; any other DataSource type
            // makes this cast throw.
            var dataTable = (DataTable) serie.DataSource;

            // A missing label column returns early, leaving the previous labels, title and
            // visibility untouched.
            if (dataTable.Columns[plotSeries.ColumnName] == null)
            {
                return;
            }

            if (!plotSeries.IsExtraXAxis)
            {
                // The flag was turned off on an already built axis, so it is hidden but its labels
                // and title are kept for when it is shown again.
                secondaryAxisX.Visibility = DefaultBoolean.False;
                return;
            }
            else
            {
                Type columnType = dataTable.Columns[plotSeries.ColumnName].DataType;

                // ShowXAxisOnTop picks Far, otherwise the axis sits on the Near side.
                secondaryAxisX.Alignment = plotSeries.ShowXAxisOnTop ? AxisAlignment.Far : AxisAlignment.Near;

                // Every call rebuilds from scratch, so labels from earlier calls never pile up.
                secondaryAxisX.CustomLabels.Clear();
                secondaryAxisX.Strips.Clear();

                for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
                {
                    if (plotSeries.ItemType == ItemType.Node)
                    {
                        // Nodes are placed at ColumnNamePositionEnd;
                        // CreateSeriesForAdditionalXAxis also points ColumnNamePosition at the
                        // same column for nodes.
                        var position = dataTable.Rows[rowIndex].Field<double>(plotSeries.ColumnNamePositionEnd);

                        // The first row at a position wins: rows at 120.0 labelled "A" then "B"
                        // give only "A".
                        if (
                            secondaryAxisX.CustomLabels.Any(
                                s => Math.Abs(Convert.ToDouble(s.GetAxisValue()) - position) < Double.Epsilon))
                        {
                            continue;
                        }

                        // Only string and double columns produce labels; other column types add
                        // none but still set the range below.
                        if (columnType == typeof (string))
                        {
                            var labelText = dataTable.Rows[rowIndex].Field<string>(plotSeries.ColumnName);

                            if (string.IsNullOrEmpty(labelText))
                            {
                                continue;
                            }
                           
                            var customAxisLabel = new CustomAxisLabel(labelText, position);
                            secondaryAxisX.CustomLabels.Add(customAxisLabel);
                        }
                        else if (columnType == typeof (double))
                        {
                            // Reading as nullable detects DBNull before the non-nullable read
                            // below, which would throw on it.
                            double? labelValue = dataTable.Rows[rowIndex].Field<double?>(plotSeries.ColumnName);

                            if (!labelValue.HasValue)
                            {
                                continue;
                            }

                            double value = dataTable.Rows[rowIndex].Field<double>(plotSeries.ColumnName);
                            var labelText = value.ToString(DoubleFormat);

                            if (string.IsNullOrEmpty(labelText))
                            {
                                continue;
                            }

                            var customAxisLabel = new CustomAxisLabel(labelText, position);
                            secondaryAxisX.CustomLabels.Add(customAxisLabel);
                        }

                        // Runs for every node row but always yields the same bounds: the lowest
                        // and highest end position in the whole table, including rows that got no
                        // label.
                        secondaryAxisX.WholeRange.Auto = false;

                        var positionValues = dataTable.AsEnumerable().Select(row => row.Field<double>(plotSeries.ColumnNamePositionEnd)).Distinct().ToList();

                        secondaryAxisX.WholeRange.MinValue = positionValues.Min();
                        secondaryAxisX.WholeRange.MaxValue = positionValues.Max();
                    }
                    else if (plotSeries.ItemType == ItemType.Edge)
                    {
                        var lowerBound = dataTable.Rows[rowIndex].Field<double>(plotSeries.ColumnNamePosition);
                        var upperBound = dataTable.Rows[rowIndex].Field<double>(plotSeries.ColumnNamePositionEnd);

                        // labelText is a string for a StripAxisLabels

                        if (Math.Abs(lowerBound - upperBound) < Double.Epsilon)
                        {
                            // Zero-length edges get no strip.
                            continue;
                        }

                        if (columnType == typeof (string))
                        {
                            var labelText = dataTable.Rows[rowIndex].Field<string>(plotSeries.ColumnName);

                            if (string.IsNullOrEmpty(labelText))
                            {
                                continue;
                            }

                            // If a label with the same name exist then add the position to its position list.
                            List<IStrip> existingStrip =
                                (from IStrip s in secondaryAxisX.Strips
                                 where
                                     Math.Abs(s.MinLimit.Value - lowerBound) < Double.Epsilon &&
                                     Math.Abs(s.MaxLimit.Value - upperBound) < Double.Epsilon
                                 select s).ToList();

                            // A strip with the same bounds and non-empty text absorbs this label
                            // on a new line: two edges 0–50 labelled "P1" and "P2" give one strip
                            // reading "P1" above "P2".
                            if (existingStrip.Any() && !string.IsNullOrEmpty(((Strip) existingStrip.ElementAt(0)).AxisLabelText))
                            {
                                var strip = ((Strip)existingStrip.ElementAt(0));
                                strip.AxisLabelText += Environment.NewLine + labelText;
                                continue;
                            }

                            // With pooling, only the first strip that ends exactly where this edge
                            // starts is checked; if its text matches, it is stretched instead of
                            // adding a new strip, so "X" on 0–50 followed by "X" on 50–80 becomes
                            // one "X" strip on 0–80.
                            if (plotSeries.AllowLabelPooling)
                            {
                                List<IStrip> list =
                                    (from IStrip s in secondaryAxisX.Strips
                                     where Math.Abs(s.MaxLimit.Value - lowerBound) < Double.Epsilon
                                     select s).ToList();

                                if (list.Any() && list.ElementAt(0).AxisLabelText == labelText)
                                {
                                    ((Strip) list.ElementAt(0)).MaxLimit.AxisValue = upperBound;
                                    continue;
                                }
                            }

                            // A transparent colour means only the axis label of the strip is seen,
                            // not a filled band over the plot, and the strip stays out of the
                            // legend.
                            var stripLabel = new Strip(labelText, lowerBound, upperBound)
                            {
                                AxisLabelText = labelText,
                                ShowAxisLabel = true,
                                ShowInLegend = false,
                                Color = Color.Transparent
                            };

                            stripLabel.FillStyle.FillMode = FillMode.Hatch;
                            secondaryAxisX.Strips.Add(stripLabel);
                        }
                        else if (columnType == typeof (double))
                        {
                            // Check if the value with the position is set. If not then draw an empty label.
                            object value = dataTable.Rows[rowIndex].Field<object>(plotSeries.ColumnName);
                            // Field<object> yields null for DBNull, so a row without a value still
                            // reserves its interval with an unlabelled strip.
                            if (value == null)
                            {
                                // An empty-text strip never takes part in the merge above, because
                                // merging requires non-empty text on the existing strip.
                                var stripLabel = new Strip(string.Empty, lowerBound, upperBound)
                                {
                                    AxisLabelText = string.Empty,
                                    ShowAxisLabel = true,
                                    ShowInLegend = false,
                                    Color = Color.Transparent
                                };

                                stripLabel.FillStyle.FillMode = FillMode.Hatch;
                                secondaryAxisX.Strips.Add(stripLabel);
                            }
                            else
                            {
                                // The value is known non-null here, so this read cannot hit
                                // DBNull.
                                var numericValue = dataTable.Rows[rowIndex].Field<double>(plotSeries.ColumnName);
                                var labelText = numericValue.ToString(DoubleFormat);

                                if (string.IsNullOrEmpty(labelText))
                                {
                                    continue;
                                }

                                // If a label with the same name exist then add the position to its position list.
                                List<IStrip> existingStrip =
                                    (from IStrip s in secondaryAxisX.Strips
                                        where
                                            Math.Abs(s.MinLimit.Value - lowerBound) < Double.Epsilon &&
                                            Math.Abs(s.MaxLimit.Value - upperBound) < Double.Epsilon
                                        select s).ToList();

                                if (existingStrip.Any() && !string.IsNullOrEmpty(((Strip) existingStrip.ElementAt(0)).AxisLabelText))
                                {
                                    var strip = ((Strip) existingStrip.ElementAt(0));
                                    strip.AxisLabelText += Environment.NewLine + labelText;
                                    continue;
                                }

                                if (plotSeries.AllowLabelPooling)
                                {
                                    List<IStrip> list =
                                        (from IStrip s in secondaryAxisX.Strips
                                            where Math.Abs(s.MaxLimit.Value - lowerBound) < Double.Epsilon
                                            select s).ToList();

                                    if (list.Any() && list.ElementAt(0).AxisLabelText == labelText)
                                    {
                                        ((Strip) list.ElementAt(0)).MaxLimit.AxisValue = upperBound;
                                        continue;
                                    }
                                }

                                var stripLabel = new Strip(labelText, lowerBound, upperBound)
                                {
                                    AxisLabelText = labelText,
                                    ShowAxisLabel = true,
                                    ShowInLegend = false,
                                    Color = Color.Transparent
                                };

                                stripLabel.FillStyle.FillMode = FillMode.Hatch;
                                secondaryAxisX.Strips.Add(stripLabel);
                            }
                        }

                        // The edge range runs from the lowest start to the highest end over all
                        // rows, e.g. edges 10–40 and 40–95 give 10 to 95.
                        secondaryAxisX.WholeRange.Auto = false;

                        var positions =
                            dataTable.AsEnumerable().Select(row => row.Field<double>(plotSeries.ColumnNamePosition)).Distinct().
                                ToList();

                        var positionEnds =
                            dataTable.AsEnumerable().Select(row => row.Field<double>(plotSeries.ColumnNamePositionEnd)).Distinct().
                                ToList();

                        secondaryAxisX.WholeRange.MinValue = positions.Min();
                        secondaryAxisX.WholeRange.MaxValue = positionEnds.Max();
                    }
                }
            }

            // Reached only for series still flagged as extra axes; the hidden case returned
            // earlier without touching the title.
            secondaryAxisX.Title.Text = plotSeries.Title;

            // Strips with empty text do not count, so an axis holding only null-valued edges stays
            // hidden.
            if (secondaryAxisX.CustomLabels.Count > 0 || secondaryAxisX.Strips.Any(s => !string.IsNullOrEmpty(s.AxisLabelText)))
            {
                // Default leaves the final visibility to the chart rather than forcing it on.
                secondaryAxisX.Visibility = DefaultBoolean.Default;
            }
            else
            {
                secondaryAxisX.Visibility = DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Creates the chart series bound to the named network table, registers it with its new
        /// secondary axis and places that axis next to others carrying the same Tag.
        /// </summary>
        private void CreateSeriesForAdditionalXAxis(IPlotSeries plotSeries)
        {
            // TableName is looked up in the presenter's NetworkData; a missing table leaves
            // DataSource null and the cast in UpdateSecondaryAxisX then throws.
            var series = new Series
            {
                Name = plotSeries.Name,
                LegendText = plotSeries.Title,
                DataSource = _plotPresenter.ProfilePlotDataSource.NetworkData.Tables[plotSeries.TableName]
            };

            if (plotSeries.ItemType == ItemType.Node)
            {
                // Changes the caller's plotSeries so that node start and end positions both read
                // the end column.
                plotSeries.ColumnNamePosition = plotSeries.ColumnNamePositionEnd;
            }

            // Add throws on a duplicate key; UpdateSecondaryAxisX only calls this when the key is
            // absent.
            _dictionarySeries.Add(plotSeries, series);

            var secondaryAxisX = new SecondaryAxisX();
            InitXAxis(secondaryAxisX, plotSeries);
            _dictionaryExtraXAxis[series] = secondaryAxisX;
            // Set after InitXAxis, so these colours override whatever it applied to the axis line
            // and labels.
            secondaryAxisX.Color = Color.LightGray;
            secondaryAxisX.Label.TextColor = Color.Blue;

            /*
            The new axis is inserted directly after the last axis in the collection that carries the same tag.
            If no such axis is found, the new axis is added at the end of the collection.
            */
            SecondaryAxisXCollection col = Diagram.SecondaryAxesX;

            int insertPosition = -1;
            // Scanning backwards finds the last axis with the same Tag: for tags A, B, A, C a new
            // A lands at index 3, before C. If either Tag is null nothing matches and the axis is
            // appended.
            for (int i = col.Count - 1; i > -1; i--)
            {
                if (col[i].Tag != null && secondaryAxisX.Tag != null &&
                    String.CompareOrdinal(col[i].Tag.ToString(), secondaryAxisX.Tag.ToString()) == 0)
                {
                    insertPosition = i + 1;
                    break;
                }
            }

            if (insertPosition > -1)
            {
                col.Insert(insertPosition, secondaryAxisX);
            }
            else
            {
                col.Add(secondaryAxisX);
            }
        }

        #region toolbar

        /// <summary>
        /// Resets both axes to their configured visual range, falling back per bound to the whole
        /// data range when that axis is Auto or the bound is NaN; e.g. X not Auto with Min 10 and
        /// Max NaN shows 10 up to the whole X maximum.
        /// </summary>
        private void ZoomFullExtent_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_plotPresenter.ProfilePlotAppearance.XAxisAppearance.VisualRange.Auto ||
                double.IsNaN(_plotPresenter.ProfilePlotAppearance.XAxisAppearance.VisualRange.Min))
            {
                Diagram.AxisX.VisualRange.MinValue = Diagram.AxisX.WholeRange.MinValue;
            }
            else
            {
                Diagram.AxisX.VisualRange.MinValue = _plotPresenter.ProfilePlotAppearance.XAxisAppearance.VisualRange.Min;
            }

            if (_plotPresenter.ProfilePlotAppearance.XAxisAppearance.VisualRange.Auto ||
                double.IsNaN(_plotPresenter.ProfilePlotAppearance.XAxisAppearance.VisualRange.Max))
            {
                Diagram.AxisX.VisualRange.MaxValue = Diagram.AxisX.WholeRange.MaxValue;
            }
            else
            {
                Diagram.AxisX.VisualRange.MaxValue = _plotPresenter.ProfilePlotAppearance.XAxisAppearance.VisualRange.Max;
            }

            if (_plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.Auto ||
                double.IsNaN(_plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.Min))
            {
                Diagram.AxisY.VisualRange.MinValue = Diagram.AxisY.WholeRange.MinValue;
            }
            else
            {
                Diagram.AxisY.VisualRange.MinValue = _plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.Min;
            }

            if (_plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.Auto ||
                double.IsNaN(_plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.Max))
            {
                Diagram.AxisY.VisualRange.MaxValue = Diagram.AxisY.WholeRange.MaxValue;
            }
            else
            {
                Diagram.AxisY.VisualRange.MaxValue = _plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.Max;
            }
        }

        /// <summary>
        /// A Ctrl-click exports the network DataSet with its schema to an XML file instead of
        /// printing.
        /// </summary>
        private void BarButtonPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                var sfDialog = new SaveFileDialog {Filter = Resources.FileFilterXML, Title = Resources.TitleSaveToFile};

                if (sfDialog.ShowDialog() == DialogResult.OK)
                {
                    _plotPresenter.ProfilePlotDataSource.NetworkData.WriteXml(sfDialog.FileName, XmlWriteMode.WriteSchema);
                }
                // Disposed whether the user saved or cancelled, and the print preview is skipped.
                sfDialog.Dispose();
                return;
            }
            // Stretch must be set before the link is built so the preview fills the page.
            Chart.OptionsPrint.SizeMode = PrintSizeMode.Stretch;
            var pcl = new PrintableComponentLink(new PrintingSystem()) {Component = Chart, Landscape = true};
            // The preview is modal, so the link and printing system are disposed only after it
            // closes.
            pcl.ShowPreviewDialog();
            pcl.PrintingSystem.Dispose();
            pcl.Dispose();
        }

        private void Options_ItemClick(object sender, ItemClickEventArgs e)
        {
            OptionsDialog(OptionScope.General);
        }

        /// <summary>
        /// Opens the options dialog on the given page, first collecting for it the bottom level of
        /// each loaded node and of each edge.
        /// </summary>
        private void OptionsDialog(OptionScope initialScope)
        {
            var optionsDialog = new Options.FormOptions
            {
                LoadedNodes = new Dictionary<string, double>(),
                LoadedEdges = new Dictionary<string, double>(),
                Options = _plotPresenter.ProfilePlotAppearance,
                ProfilePlotPresenter = _plotPresenter,
                InitialScope = initialScope
            };

            // Reads the control's ProfilePlotDataSource, not the presenter's, creating an empty
            // one when unset; the "BaseNodes" and "BaseEdges" tables are looked up by name.
            if (ProfilePlotDataSource == null)
            {
                ProfilePlotDataSource = new ProfilePlotDataSource();
            }

            var nodeTable = ProfilePlotDataSource.NetworkData.Tables["BaseNodes"];
            foreach (DataRow row in nodeTable.Rows)
            {
                // Each id gets one entry starting at 0; a later row with the same id and a
                // non-null BottomLevel overwrites it.
                var id = row["Id"].ToString();
                if (!optionsDialog.LoadedNodes.ContainsKey(id))
                {
                    optionsDialog.LoadedNodes.Add(id, 0);
                }

                if (row["BottomLevel"] != DBNull.Value)
                {
                    optionsDialog.LoadedNodes[id] = Convert.ToDouble(row["BottomLevel"]);
                }
            }

            foreach (DataRow row in ProfilePlotDataSource.NetworkData.Tables["BaseEdges"].Rows)
            {
                var id = row["Id"].ToString();
                if (!optionsDialog.LoadedEdges.ContainsKey(id))
                {
                    optionsDialog.LoadedEdges.Add(id, 0);
                }

                // An edge takes the bottom level of the first node at exactly its position: an
                // edge at 250 and a node at 250 with BottomLevel 12.3 gives 12.3; with no such
                // node it stays 0.
                double pos = Convert.ToDouble(row["Position"]);
                IEnumerable<object> bottomLevels =
                    nodeTable.AsEnumerable().Where(r => Math.Abs(r.Field<double>("Position") - pos) < Double.Epsilon).Select(
                        r => r["BottomLevel"]);

                if (bottomLevels.Any() && (bottomLevels.ElementAt(0) != DBNull.Value))
                {
                    optionsDialog.LoadedEdges[id] = Convert.ToDouble(bottomLevels.ElementAt(0));
                }
            }

            // Changes are applied live while the dialog is open, and once more when it closes with
            // OK.
            optionsDialog.OptionsChanged += OptionsDialog_OptionsChanged;
            if (optionsDialog.ShowDialog() == DialogResult.OK)
            {
                UpdateAllAppearances(true);
            }
            optionsDialog.Dispose();
        }

        private void OptionsDialog_OptionsChanged(object sender, EventArgs e)
        {
            UpdateAllAppearances(true);
        }

        #endregion toolbar

        #region IProfilePlot interface functions

        #region events

        /// <summary>
        /// Raises OnPlotUpdate only when a handler is attached, with empty event arguments.
        /// </summary>
        private void _OnPlotUpdate()
        {
            if (OnPlotUpdate == null)
            {
                return;
            }
            OnPlotUpdate(this, new EventArgs());
        }

        #endregion events

        private void BarButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The bitmap matches the control size and the chart draws into its display bounds
            // before the image goes to the clipboard.
            var bm = new Bitmap(Chart.Width, Chart.Height);
            Chart.DrawToBitmap(bm, Chart.DisplayBounds);
            Clipboard.SetImage(bm);
        }

        /// <summary>
        /// Leaves creating a new plot document to whoever handles CreatePlotDocument; with no
        /// handler the click does nothing.
        /// </summary>
        private void BarButtonItemNewPlotForm_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CreatePlotDocument == null)
            {
                return;
            }
            CreatePlotDocument(this, new EventArgs());
        }

        /// <summary>
        /// Removes every Reach and Link series from the chart, the presenter, the control's own
        /// maps, the appearances and the table of contents, while keeping all other series.
        /// </summary>
        private void BarButtonItemNewPlot_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ToList takes a snapshot so removing from _plotPresenter.Series below does not alter
            // the sequence being looped over.
            var seriesToRemove = (from s in _plotPresenter.Series
                                  where s.ItemType == ItemType.Reach || s.ItemType == ItemType.Link
                                  select s).ToList();

            // BeginUpdate and EndUpdate group the removals into one chart update.
            BeginUpdate();
            foreach (IPlotSeries plotSeries in seriesToRemove)
            {
                Chart.Series.Remove(_dictionarySeries[plotSeries]);
                _plotPresenter.Series.Remove(plotSeries);
                RemovePlotSeries(plotSeries);
                _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Remove(plotSeries);
            }
            EndUpdate();

            // Redraws with true, the same argument the options dialog uses for its appearance
            // refresh.
            UpdateChart(true);

            tableOfContent1.StyleAppeareanceList = tableOfContent1.StyleAppeareanceList.Except(seriesToRemove);

            // Turns the action buttons back on now that the series set has changed.
            EnableActionButtons = true;
        }

        private void BarButtonItemRefreshPlot_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Redraws with false, the same mode used after reversing the plot.
            UpdateChart(false);
        }

        private void BarButtonItemReversePlot_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Handlers of OnReversePlot run first, so the redraw and result refresh below follow
            // any change they make.
            if (OnReversePlot != null)
            {
                OnReversePlot(this, new EventArgs());
            }
            UpdateChart(false);
            UpdateResults();
        }

        #endregion IProfilePlot interface functions
    }
}
