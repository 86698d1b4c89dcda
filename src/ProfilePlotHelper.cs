using System;
using System.Collections.Generic;
using DevExpress.XtraCharts;
using System.Drawing;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;
using LANNOLOR.ResultPresenter.ResultDataService;
using System.IO;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    /// <summary>
    /// Utility class for profile plot functions.
    /// </summary>
    public static class ProfilePlotHelper
    {
        /// <summary>
        /// Gets the independent node label field names.
        /// </summary>
        public static List<string> NodeLabelFieldNames
        {
            // A new list is built on each call, so callers may change the returned list without
            // affecting later calls.
            get { return new List<string>() { "ID", "Description", "AssetName" }; }
        }

        /// <summary>
        /// Gets the range MinValue allowing for side margins.
        /// </summary>
        public static double GetRangeMinValue(DevExpress.XtraCharts.VisualRange range)
        {
            // MinValue is unboxed straight to double. With MinValue 10 and a side margin of 2,
            // this gives 8.
            return (double)range.MinValue - range.SideMarginsValue;
        }

        /// <summary>
        /// Gets the range MaxValue allowing for side margins.
        /// </summary>
        public static double GetRangeMaxValue(DevExpress.XtraCharts.VisualRange range)
        {
            // With MaxValue 50 and a side margin of 2, this gives 52, so the margins widen the
            // range on both sides.
            return (double)range.MaxValue + range.SideMarginsValue;
        }

        /// <summary>
        /// Creates a rectangle from the specified points.
        /// </summary>
        public static Rectangle CreateRectangle(Point point1, Point point2)
        {
            // The corners may be given in any order. For example, (30,20) and (10,40) give X 10, Y
            // 20, width 20 and height 20. Equal points give an empty rectangle.
            int xMin = point1.X < point2.X ? point1.X : point2.X;
            int yMin = point1.Y < point2.Y ? point1.Y : point2.Y;
            int width = Math.Abs(point1.X - point2.X);
            int height = Math.Abs(point1.Y - point2.Y);
            return new Rectangle(xMin, yMin, width, height);
        }

        /// <summary>
        /// Returns the last selection corner position for a point and a bounding rectangle where 
        /// the point should be confined within the bounding rectangle.
        /// </summary>
        public static Point GetLastSelectionCornerPosition(Point p, Rectangle bounds)
        {
            // Rectangle.Right and Bottom lie one past the last inside pixel, so a point beyond
            // them is moved to Right-1 or Bottom-1. With bounds X 0 and width 100, X 150 becomes
            // 99.
            if (p.X < bounds.Left)
                p.X = bounds.Left;
            else if (p.X > bounds.Right)
                p.X = bounds.Right - 1;

            if (p.Y < bounds.Top)
                p.Y = bounds.Top;
            else if (p.Y > bounds.Bottom)
                p.Y = bounds.Bottom - 1;

            return p;
        }
        /// <summary>
        /// Converts a System.Drawing dash style into a Dev Express dash style.
        /// </summary>
        public static DashStyle AsDxDashStyle(this System.Drawing.Drawing2D.DashStyle style)
        {
            // Any style without a match here, such as Custom, becomes Empty.
            switch (style)
            {
                case System.Drawing.Drawing2D.DashStyle.Solid:
                    return DashStyle.Solid;
                case System.Drawing.Drawing2D.DashStyle.Dash:
                    return DashStyle.Dash;
                case System.Drawing.Drawing2D.DashStyle.DashDot:
                    return DashStyle.DashDot;
                case System.Drawing.Drawing2D.DashStyle.DashDotDot:
                    return DashStyle.DashDotDot;
                case System.Drawing.Drawing2D.DashStyle.Dot:
                    return DashStyle.Dot;
                default:
                    return DashStyle.Empty;
            }
        }

        public static TsFileProperties GetTsFileProperties(string file)
        {
            TsFileProperties res = new TsFileProperties { FilePath = file };
            // The extension is compared ignoring case, so ".DFS0" also counts as Dfs0.
            if (String.Compare(Path.GetExtension(file), ".dfs0", StringComparison.InvariantCultureIgnoreCase) == 0)
                res.TsType = TsFileType.Dfs0;
            // Only Res1D files are opened. Other files come back with only the path and type set.
            if (res.TsType != TsFileType.Res1D)
                return res;

            IResultDataset result = new ResultDatasetRes1D(file);
            res = new TsFileProperties
            {
                FilePath = file,
                DateTimes = result.GetDateTimes(true)
            };
            // The list is cleared after Initilize, so it holds only the item sets read from the
            // file, each marked true.
            res.Initilize(null);
            res.DataTypesContained.Clear();
            IList<TsItemSet> sets = result.GetTsItemSet();
            foreach (TsItemSet set in sets)
                res.DataTypesContained.Add(set, true);

            return res;
        }

        /// <summary>
        /// Check collection to see if name exists, if so returns modifed name pattern, otherwise returns original name
        /// </summary>
        public static string MakeUniqueName(ICollection<string> collection, string name, string pattern)
        {
            // The pattern gets the original name as {0} and a counter starting at 1 as {1}. With
            // "Plot" and "Plot (1)" taken and the pattern "{0} ({1})", this returns "Plot (2)".
            // The loop only ends once a formatted name is missing from the collection.
            var newName = name;
            int n = 1;
            while (true)
            {
                if (!collection.Contains(newName))
                    return newName;

                newName = string.Format(pattern, name, n);
                n++;
            }
        }
    }
}
