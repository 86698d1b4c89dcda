// Stand-in for the table-of-contents (legend) library: the style contract that legend entries
// and the profile plot's series appearances share.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LANNOLOR.Chart.TOC.Interface
{
    public enum PointStyle { Circle, Square, Diamond, Triangle, InvertedTriangle, Hexagon }

    public enum PointFillStyle { Solid, SolidOutlined, LineColor, Hollow, White, Transparent }

    public enum ShapeType { Circle, Line, Polygon }

    public enum Grouping { Default, Source, Group }

    public interface IMapSuiteSymbologyDetail
    {
        string Name { get; set; }
    }

    public interface IStyleAppearance
    {
        string Name { get; set; }
        string Title { get; set; }
        bool Visible { get; set; }
        Color Color { get; set; }
        Color LineColor { get; set; }
        int Width { get; set; }
        DashStyle DashStyle { get; set; }
        bool DashStyleSupport { get; set; }
        bool MarkerSupport { get; set; }
        bool ShowMarker { get; set; }
        Color MarkerColor { get; set; }
        int MarkerSize { get; set; }
        PointStyle MarkerStyle { get; set; }
        PointFillStyle MarkerFillStyle { get; set; }
        PointStyle PointStyle { get; set; }
        ShapeType ShapeType { get; set; }
        int Size { get; set; }
        string TocSource { get; set; }
        string TocGroupName { get; set; }
        string Target { get; set; }
        int TargetIndex { get; set; }
        int SourceIndex { get; set; }
        int DrawingIndex { get; set; }
        bool AllowRemoveFromToc { get; set; }
        object MapSuiteSymbology { get; set; }
        List<IMapSuiteSymbologyDetail> MapSuiteSymbologyDetailList { get; set; }
    }
}
