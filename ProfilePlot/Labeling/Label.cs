// The text annotation of a node or edge (its own namespace, so WinForms' Label keeps its name in the UI).
using LANNOLOR.Chart.ProfilePlot.Interface;

namespace LANNOLOR.Chart.ProfilePlot.Labeling
{
    public class Label : ILabel
    {
        public Label()
        {
            ItemType = ItemType.Node;
            Visible = true;
            Text = "Label";
            ConnectorLength = 30;
            ConnectorAngle = 90;
        }

        public ItemType ItemType { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public string Text { get; set; }
        public double Chainage { get; set; }
        public double ZValue { get; set; }
        public int Angle { get; set; }
        public int ConnectorLength { get; set; }
        public int ConnectorAngle { get; set; }
    }
}
