// Stand-in for the DevExpress printing library: a print preview (WinForms PrintPreviewDialog) of a printable chart or control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }

    public class ChartOptionsPrint
    {
        public PrintSizeMode SizeMode { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component { }

    /// <summary>Prints a component (a chart, or any control) as one page holding its picture.</summary>
    public class PrintableComponentLink : Component
    {
        private Bitmap _picture;

        public PrintableComponentLink() : this(new PrintingSystem()) { }
        public PrintableComponentLink(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get; set; }
        public IComponent Component { get; set; }
        public bool Landscape { get; set; }

        /// <summary>Takes the picture of the component that the page will show.</summary>
        public void CreateDocument()
        {
            if (_picture != null) _picture.Dispose();
            _picture = null;
            var chart = Component as ChartControl;
            var control = Component as Control;
            if (chart != null) _picture = chart.ToBitmap();
            else if (control != null)
            {
                _picture = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height));
                control.DrawToBitmap(_picture, new Rectangle(0, 0, _picture.Width, _picture.Height));
            }
        }

        /// <summary>A document of one page holding the picture (see DrawPage).</summary>
        public PrintDocument CreatePrintDocument()
        {
            if (_picture == null) CreateDocument();
            var doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = Landscape;
            doc.PrintPage += (sender, e) =>
            {
                e.HasMorePages = false;
                DrawPage(e.Graphics, e.MarginBounds);
            };
            return doc;
        }

        /// <summary>Draws the picture stretched over the margins (Stretch), scaled to fit (Zoom) or as is (None).</summary>
        private void DrawPage(Graphics g, Rectangle m)
        {
            if (_picture == null) return;
            var chart = Component as ChartControl;
            var mode = chart == null ? PrintSizeMode.Zoom : chart.OptionsPrint.SizeMode;
            var target = m;
            if (mode != PrintSizeMode.Stretch)
            {
                double k = mode == PrintSizeMode.None ? 1 : Math.Min(m.Width / (double)_picture.Width, m.Height / (double)_picture.Height);
                target = new Rectangle(m.X, m.Y, (int)(_picture.Width * k), (int)(_picture.Height * k));
            }
            g.DrawImage(_picture, target);
        }

        /// <summary>The page as an image (a letter page at 100 dpi with 1 inch margins).</summary>
        public Bitmap CreatePageImage()
        {
            if (_picture == null) CreateDocument();
            var page = Landscape ? new Bitmap(1100, 850) : new Bitmap(850, 1100);
            using (var g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                DrawPage(g, new Rectangle(100, 100, page.Width - 200, page.Height - 200));
            }
            return page;
        }

        /// <summary>
        /// A PrintPreviewDialog of the document; where no printer is installed (which the dialog
        /// needs), a plain form showing the page image.
        /// </summary>
        public Form CreatePreviewForm()
        {
            CreateDocument();
            bool printer;
            try
            {
                printer = PrinterSettings.InstalledPrinters.Count > 0 && new PrinterSettings().IsValid;
            }
            catch (Exception)
            {
                printer = false;
            }
            if (printer) return new PrintPreviewDialog { Document = CreatePrintDocument(), Width = 800, Height = 600 };
            var form = new Form { Text = "Print preview", Width = 800, Height = 600, StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = CreatePageImage(), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Gray });
            return form;
        }

        public void ShowPreviewDialog()
        {
            using (var form = CreatePreviewForm()) form.ShowDialog();
        }

        public void ShowPreview() { CreatePreviewForm().Show(); }

        public void Print() { CreatePrintDocument().Print(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _picture != null) _picture.Dispose();
            base.Dispose(disposing);
        }
    }
}
