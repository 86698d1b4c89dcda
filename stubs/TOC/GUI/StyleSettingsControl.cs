// Stand-in for the table-of-contents (legend) library: an editor of the listed styles.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Chart.TOC.Interface;

namespace LANNOLOR.Chart.TOC.GUI
{
    public class StyleSettingsControl : UserControl
    {
        private readonly ListBox _list = new ListBox { Name = "listBox", Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        private readonly Label _target = new Label { Name = "labelTarget", AutoSize = true };
        private readonly ComboBox _color, _markerColor;
        private readonly Button _colorButton, _markerColorButton;
        private readonly NumericUpDown _width = new NumericUpDown { Name = "numericWidth", Minimum = 0, Maximum = 50 };
        private readonly ComboBox _dash = new ComboBox { Name = "comboBoxDashStyle", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox _marker = new CheckBox { Name = "checkBoxMarker", Text = "Show marker", AutoSize = true };
        private readonly ComboBox _markerStyle = new ComboBox { Name = "comboBoxMarkerStyle", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown _markerSize = new NumericUpDown { Name = "numericMarkerSize", Minimum = 1, Maximum = 50 };
        private readonly CheckBox _visible = new CheckBox { Name = "checkBoxVisible", Text = "Visible", AutoSize = true };
        private readonly TableLayoutPanel _table = new TableLayoutPanel { Name = "tableLayoutPanel", Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true, Padding = new Padding(10, 0, 0, 0) };
        private List<IStyleAppearance> _styles = new List<IStyleAppearance>();
        private string _targetItemTitle = "Target";
        private bool _loading;

        public StyleSettingsControl()
        {
            _dash.Items.AddRange(Enum.GetValues(typeof(DashStyle)).Cast<object>().Where(d => (DashStyle)d != DashStyle.Custom).ToArray());
            _markerStyle.Items.AddRange(Enum.GetValues(typeof(PointStyle)).Cast<object>().ToArray());
            _table.Controls.Add(_target, 0, 0);
            _table.SetColumnSpan(_target, 3);
            _color = ColorRow("Color", "Color", out _colorButton);
            Row("Width", _width);
            Row("Dash style", _dash);
            Row("", _marker);
            Row("Marker style", _markerStyle);
            _markerColor = ColorRow("Marker color", "MarkerColor", out _markerColorButton);
            Row("Marker size", _markerSize);
            Row("", _visible);
            _list.SelectedIndexChanged += (s, e) => LoadEditors();
            foreach (var c in new Control[] { _color, _markerColor, _dash, _markerStyle })
                c.TextChanged += Apply;
            _dash.SelectedIndexChanged += Apply;
            _markerStyle.SelectedIndexChanged += Apply;
            _width.ValueChanged += Apply;
            _markerSize.ValueChanged += Apply;
            _marker.CheckedChanged += Apply;
            _visible.CheckedChanged += Apply;
            Controls.Add(_table);
            Controls.Add(_list);
            LoadEditors();
        }

        /// <summary>The edited styles; changes are written to them directly.</summary>
        public IEnumerable<IStyleAppearance> StyleAppeareanceList
        {
            get { return _styles; }
            set
            {
                _styles = value == null ? new List<IStyleAppearance>() : value.ToList();
                _list.Items.Clear();
                foreach (var style in _styles)
                    _list.Items.Add(style.Title ?? style.Name ?? "");
                if (_styles.Count > 0)
                    _list.SelectedIndex = 0;
                LoadEditors();
            }
        }

        /// <summary>Caption of the selected style's target, shown above the editors.</summary>
        public string TargetItemTitle
        {
            get { return _targetItemTitle; }
            set
            {
                _targetItemTitle = value;
                LoadEditors();
            }
        }

        private IStyleAppearance Current
        {
            get { return _list.SelectedIndex >= 0 && _list.SelectedIndex < _styles.Count ? _styles[_list.SelectedIndex] : null; }
        }

        private void Row(string caption, Control editor)
        {
            int row = _table.RowCount++;
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            _table.Controls.Add(editor, 1, row);
        }

        private ComboBox ColorRow(string caption, string name, out Button button)
        {
            var combo = new ComboBox { Name = "comboBox" + name, DropDownStyle = ComboBoxStyle.DropDown };
            combo.Items.AddRange(Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>().Select(Color.FromKnownColor)
                .Where(c => !c.IsSystemColor).Select(c => (object)c.Name).ToArray());
            Row(caption, combo);
            var pick = button = new Button { Name = "button" + name, Text = "...", Width = 30 };
            pick.Click += (s, e) =>
            {
                using (var dialog = new ColorDialog { Color = pick.BackColor })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        combo.Text = ColorText(dialog.Color);
                }
            };
            _table.Controls.Add(pick, 2, _table.RowCount - 1);
            return combo;
        }

        private static string ColorText(Color color)
        {
            return color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color);
        }

        // Accepts a colour name or #RRGGBB; anything else leaves the colour as it was.
        private static bool TryColor(string text, ref Color color)
        {
            try
            {
                var parsed = ColorTranslator.FromHtml(text.Trim());
                if (parsed.IsEmpty)
                    return false;
                color = parsed;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void LoadEditors()
        {
            var style = Current;
            _loading = true;
            _target.Text = string.Format("{0}: {1}", _targetItemTitle, style == null ? "" : style.Target);
            foreach (Control c in _table.Controls)
                c.Enabled = style != null;
            if (style != null)
            {
                _color.Text = ColorText(style.LineColor);
                _markerColor.Text = ColorText(style.MarkerColor);
                _width.Value = Math.Max(_width.Minimum, Math.Min(_width.Maximum, style.Width));
                _dash.SelectedItem = style.DashStyle;
                _marker.Checked = style.ShowMarker;
                _markerStyle.SelectedItem = style.MarkerStyle;
                _markerSize.Value = Math.Max(_markerSize.Minimum, Math.Min(_markerSize.Maximum, style.MarkerSize));
                _visible.Checked = style.Visible;
                _dash.Enabled = style.DashStyleSupport;
                _marker.Enabled = _markerStyle.Enabled = _markerColor.Enabled = _markerColorButton.Enabled = _markerSize.Enabled = style.MarkerSupport;
                Swatches(style);
            }
            _loading = false;
        }

        // The pick buttons show the colours opaque (a button may refuse a transparent back colour).
        private void Swatches(IStyleAppearance style)
        {
            _colorButton.BackColor = Color.FromArgb(255, style.LineColor);
            _markerColorButton.BackColor = Color.FromArgb(255, style.MarkerColor);
        }

        private void Apply(object sender, EventArgs e)
        {
            var style = Current;
            if (_loading || style == null)
                return;
            Color color = style.LineColor;
            if (TryColor(_color.Text, ref color))
                style.LineColor = color;
            color = style.MarkerColor;
            if (TryColor(_markerColor.Text, ref color))
                style.MarkerColor = color;
            style.Width = (int)_width.Value;
            if (_dash.SelectedItem != null)
                style.DashStyle = (DashStyle)_dash.SelectedItem;
            style.ShowMarker = _marker.Checked;
            if (_markerStyle.SelectedItem != null)
                style.MarkerStyle = (PointStyle)_markerStyle.SelectedItem;
            style.MarkerSize = (int)_markerSize.Value;
            style.Visible = _visible.Checked;
            Swatches(style);
        }
    }
}
