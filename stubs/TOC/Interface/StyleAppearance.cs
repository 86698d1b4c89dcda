// Stand-in for the table-of-contents (legend) library: the base class that holds a style.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LANNOLOR.Chart.TOC.Interface
{
    [Serializable]
    public class StyleAppearance : IStyleAppearance
    {
        public StyleAppearance()
        {
            Visible = true;
            Color = Color.RoyalBlue;
            LineColor = Color.RoyalBlue;
            MarkerColor = Color.RoyalBlue;
            Width = 1;
            MarkerSize = 5;
            Size = 5;
            DashStyle = DashStyle.Solid;
            DashStyleSupport = true;
            Target = "Default";
            TargetIndex = -1;
            SourceIndex = int.MinValue;
        }

        public string Name { get; set; }
        public string Title { get; set; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
        public Color LineColor { get; set; }
        public int Width { get; set; }
        public DashStyle DashStyle { get; set; }
        public bool DashStyleSupport { get; set; }
        public bool MarkerSupport { get; set; }
        public bool ShowMarker { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; }
        public PointStyle MarkerStyle { get; set; }
        public PointFillStyle MarkerFillStyle { get; set; }
        public PointStyle PointStyle { get; set; }
        public ShapeType ShapeType { get; set; }
        public int Size { get; set; }
        public string TocSource { get; set; }
        public string TocGroupName { get; set; }
        public string Target { get; set; }
        public int TargetIndex { get; set; }
        public int SourceIndex { get; set; }
        public int DrawingIndex { get; set; }
        public bool AllowRemoveFromToc { get; set; }
        public object MapSuiteSymbology { get; set; }
        public List<IMapSuiteSymbologyDetail> MapSuiteSymbologyDetailList { get; set; }
    }
}
