/*
 * Edits one IAxisAppearance through a panel of editors for title, unit, scale, labels, tickmarks,
 * grid lines and visual range. Assigning AxisAppearance copies every value into the editors
 * through UpdateControls. From then on, each editor's change handler writes its one value straight
 * back into that same object and turns dependent editors on or off. InitControls must run after
 * InitializeComponent, because it fills the combo boxes and sets the spin ranges on editors that
 * InitializeComponent creates. The visual-range boxes are checked as the user types, and an empty
 * bound is kept as NaN.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using LANNOLOR.Chart.ProfilePlot.Interface;

namespace LANNOLOR.Chart.ProfilePlot.UI.Options
{
	public class AxisControl : UserControl
	{
		private IContainer components;
		private DevExpress.XtraEditors.CheckEdit checkEditLabelVisible;
		private DevExpress.XtraEditors.CheckEdit checkEditTickmarkVisible;
		private Label label15;
		private DevExpress.XtraEditors.TextEdit textEditScaleDistance;
		private DevExpress.XtraEditors.CheckEdit checkEditAutoScale;
		private GroupBox groupBox4;
		private DevExpress.XtraEditors.CheckEdit checkEditGridVisible;
		private NumericUpDown numericUpDownGridWidth;
		private Label label4;
		private Label label11;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGridStyle;
		private Label label5;
		private DevExpress.XtraEditors.ColorEdit colorEditGridColor;
        private DevExpress.XtraEditors.TextEdit textEditTitle;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit checkEditTitleVisible;
		private GroupBox groupBox3;
        private Label label2;
		private DevExpress.XtraEditors.TextEdit textEditVisualRangeMin;
		private DevExpress.XtraEditors.CheckEdit checkEditZoomAuto;
        private Label label1;
		private DevExpress.XtraEditors.TextEdit textEditVisualRangeMax;
		private GroupBox groupBox5;
		private NumericUpDown numericUpDownLabelDigits;
		private Label label3;
		private Label label12;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLabelType;
		private NumericUpDown numericUpDownTickmarkLength;
		private Label label6;
		private DevExpress.XtraEditors.CheckEdit checkEditUnit;
		private DevExpress.XtraEditors.TextEdit textEditUnit;
		private Label label7;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTitleAlignment;
        private DevExpress.XtraEditors.CheckEdit checkEditPanOutsideRange;
        private NumericUpDown numericUpDownRatio;
        private DevExpress.XtraEditors.CheckEdit checkEditRatio;

		/// <summary>
		/// Starts as a default appearance so the handlers have an object to write to before the
		/// property is set. The editors do not show this default, because UpdateControls runs only
		/// from the setter.
		/// </summary>
		private IAxisAppearance _axisAppearance = new AxisAppearance();

		/// <summary>
		/// The order matters: InitializeComponent creates the editors and hooks up the handlers,
		/// and only then can InitControls fill and limit them.
		/// </summary>
		public AxisControl()
		{
			InitializeComponent();
			InitControls();
		}

		public IAxisAppearance AxisAppearance
		{
			get
			{
				return _axisAppearance;
			}
			// Assigning a value refreshes every editor at once. Assigning null keeps the reference
			// but leaves the editors showing whatever they showed before.
			set
			{
				_axisAppearance = value;
				UpdateControls();
			}
		}

		/// <summary>
		/// The combo items are the boxed enum values themselves, which is why the handlers can cast
		/// EditValue straight to StringAlignment, NumericFormat or DashStyle. The ranges are 0 to 6
		/// decimal digits, 1 to 32 for tickmark length and grid width, and a ratio of at least 1;
		/// no maximum is set for the ratio here.
		/// </summary>
		private void InitControls()
		{
			comboBoxEditTitleAlignment.Properties.Items.AddRange(Enum.GetValues(typeof(StringAlignment)));
			comboBoxEditLabelType.Properties.Items.AddRange(Enum.GetValues(typeof(NumericFormat)));

			numericUpDownLabelDigits.Minimum = 0;
			numericUpDownLabelDigits.Maximum = 6;

			numericUpDownTickmarkLength.Minimum = 1;
			numericUpDownTickmarkLength.Maximum = 32;

			numericUpDownGridWidth.Minimum = 1;
			numericUpDownGridWidth.Maximum = 32;
			comboBoxEditGridStyle.Properties.Items.AddRange(Enum.GetValues(typeof(DashStyle)));
            numericUpDownRatio.Minimum = 1;
		}

		/// <summary>
		/// Setting an editor's Checked, Text or Value here can raise its change handler, which
		/// writes the same value back into _axisAppearance. Each loaded number must lie inside the
		/// range set in InitControls, because a NumericUpDown refuses a Value outside
		/// Minimum..Maximum; for example, a DecimalPlaces of 7 does not fit the 0..6 range.
		/// </summary>
		private void UpdateControls()
		{
			if (_axisAppearance == null)
				return;

			checkEditTitleVisible.Checked = _axisAppearance.Title.Visible;
			textEditTitle.Enabled = _axisAppearance.Title.Visible;
			textEditTitle.Text = _axisAppearance.Title.Text;
			comboBoxEditTitleAlignment.EditValue = _axisAppearance.TitleAlignment;

			checkEditUnit.Checked = _axisAppearance.Unit.Visible;
			textEditUnit.Enabled = _axisAppearance.Unit.Visible;
			textEditUnit.Text = _axisAppearance.Unit.Text;

			checkEditLabelVisible.Checked = _axisAppearance.Label.Visible;
			comboBoxEditLabelType.Enabled = _axisAppearance.Label.Visible;
			comboBoxEditLabelType.EditValue = _axisAppearance.NumericFormat;
			// The digits spinner is enabled only while labels are visible and the format is not
			// Date. CheckEditLabelVisible_CheckedChanged and
			// ComboBoxEditLabelType_SelectedValueChanged apply the same rule, so all three must
			// change together.
			numericUpDownLabelDigits.Enabled = _axisAppearance.Label.Visible && _axisAppearance.NumericFormat != NumericFormat.Date;
			numericUpDownLabelDigits.Value = _axisAppearance.DecimalPlaces;

			checkEditTickmarkVisible.Checked = _axisAppearance.TickmarkVisible;
			numericUpDownTickmarkLength.Enabled = _axisAppearance.TickmarkVisible;
			numericUpDownTickmarkLength.Value = _axisAppearance.TickmarkLength;

			checkEditAutoScale.Checked = _axisAppearance.AutoSpace;
			textEditScaleDistance.Enabled = !_axisAppearance.AutoSpace;
			// The distance is formatted in the current culture, the same culture that
			// TextEditScaleDistance_EditValueChanged parses with, so the shown text reads back as
			// the same number.
			textEditScaleDistance.Text = _axisAppearance.SpaceDistance.ToString(CultureInfo.CurrentCulture);

			checkEditGridVisible.Checked = _axisAppearance.GridVisible;
			colorEditGridColor.Color = _axisAppearance.GridColor;
			numericUpDownGridWidth.Value = _axisAppearance.GridWidth;
			comboBoxEditGridStyle.EditValue = _axisAppearance.GridStyle;

			checkEditZoomAuto.Checked = _axisAppearance.VisualRange.Auto;
		    // Pan-outside can be changed only when the range is manual and the appearance also
		    // marks it editable. CheckEditVisualRangeAuto_CheckedChanged repeats this rule.
		    checkEditPanOutsideRange.Enabled = !_axisAppearance.VisualRange.Auto && _axisAppearance.VisualRange.PanOutsideRangeEditable;
			textEditVisualRangeMin.Enabled = !_axisAppearance.VisualRange.Auto;
			textEditVisualRangeMax.Enabled = !_axisAppearance.VisualRange.Auto;
		    checkEditPanOutsideRange.Checked = _axisAppearance.VisualRange.PanOutsideRange;
			// An empty min or max is stored as NaN, so NaN is shown as an empty box instead of
			// "NaN".
			textEditVisualRangeMin.Text = double.IsNaN(_axisAppearance.VisualRange.Min) ? string.Empty : _axisAppearance.VisualRange.Min.ToString(CultureInfo.CurrentCulture);
			textEditVisualRangeMax.Text = double.IsNaN(_axisAppearance.VisualRange.Max) ? string.Empty : _axisAppearance.VisualRange.Max.ToString(CultureInfo.CurrentCulture);

            checkEditRatio.Checked = _axisAppearance.VisualRange.RatioEnabled;
            // The ratio check box follows RatioEditable alone. The spinner needs both
            // RatioEditable and RatioEnabled, the same pair that checkEditRatio_CheckedChanged
            // tests.
            checkEditRatio.Enabled = _axisAppearance.VisualRange.RatioEditable;
            numericUpDownRatio.Enabled = _axisAppearance.VisualRange.RatioEditable && _axisAppearance.VisualRange.RatioEnabled;
            numericUpDownRatio.Value = _axisAppearance.VisualRange.Ratio;
		}

		private void CheckEditTitleVisible_CheckedChanged(object sender, EventArgs e)
		{
            // Each handler casts sender to the editor type it is bound to in InitializeComponent,
            // so a handler must not be attached to an editor of another kind.
            bool visible = (((DevExpress.XtraEditors.CheckEdit)sender).Checked);
            _axisAppearance.Title.Visible = visible;
			textEditTitle.Enabled = visible;
		}

		private void TextEditTitle_EditValueChanged(object sender, EventArgs e)
		{
            _axisAppearance.Title.Text = ((DevExpress.XtraEditors.TextEdit)sender).Text;
		}

		private void comboBoxEditTitleAlignment_SelectedValueChanged(object sender, EventArgs e)
		{
			_axisAppearance.TitleAlignment = (StringAlignment)((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue;
		}

		private void CheckEditUnit_CheckedChanged(object sender, EventArgs e)
		{
            bool visible = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
            _axisAppearance.Unit.Visible = visible;
			textEditUnit.Enabled = visible;
		}

		private void TextEditUnit_EditValueChanged(object sender, EventArgs e)
		{
            _axisAppearance.Unit.Text = ((DevExpress.XtraEditors.TextEdit)sender).Text;
		}

		private void CheckEditGridVisible_CheckedChanged(object sender, EventArgs e)
		{
            _axisAppearance.GridVisible = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
		}

		private void ColorEditGridColor_EditValueChanged(object sender, EventArgs e)
		{
            _axisAppearance.GridColor = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
		}

		private void NumericUpDownGridWidth_ValueChanged(object sender, EventArgs e)
		{
			// The spinner holds whole numbers within 1..32, so converting it to int keeps the
			// value unchanged.
			_axisAppearance.GridWidth = Convert.ToInt32(((NumericUpDown)sender).Value);
		}

		private void ComboBoxEditGridStyle_SelectedValueChanged(object sender, EventArgs e)
		{
			_axisAppearance.GridStyle = (DashStyle)((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue;
		}

		private void CheckEditAutoScale_CheckedChanged(object sender, EventArgs e)
		{
			bool automatic = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
			_axisAppearance.AutoSpace = automatic;
			textEditScaleDistance.Enabled = !automatic;
		}

		private void TextEditScaleDistance_EditValueChanged(object sender, EventArgs e)
		{
			// Text that is no number yet, such as an emptied box, keeps the last distance.
			double distance;
			// With Float and AllowThousands, "1,234.5" in an en-US culture parses as 1234.5, and
			// "-2" or "1e3" also pass.
			if (Double.TryParse(((DevExpress.XtraEditors.TextEdit)sender).Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out distance))
				_axisAppearance.SpaceDistance = distance;
		}

		private void CheckEditLabelVisible_CheckedChanged(object sender, EventArgs e)
		{
			bool visible = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
			_axisAppearance.Label.Visible = visible;
			comboBoxEditLabelType.Enabled = visible;
			// The same rule as in UpdateControls and ComboBoxEditLabelType_SelectedValueChanged.
			numericUpDownLabelDigits.Enabled = visible && _axisAppearance.NumericFormat != NumericFormat.Date;
		}

		private void ComboBoxEditLabelType_SelectedValueChanged(object sender, EventArgs e)
		{
			_axisAppearance.NumericFormat = (NumericFormat)((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue;
            numericUpDownLabelDigits.Enabled = _axisAppearance.Label.Visible && _axisAppearance.NumericFormat != NumericFormat.Date;
		}

		private void NumericUpDownLabelDigits_ValueChanged(object sender, EventArgs e)
		{
			_axisAppearance.DecimalPlaces = Convert.ToInt32(((NumericUpDown)sender).Value);
		}

		private void CheckEditTickmarkVisible_CheckedChanged(object sender, EventArgs e)
		{
			bool visible = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
			_axisAppearance.TickmarkVisible = visible;
			numericUpDownTickmarkLength.Enabled = visible;
		}

		private void NumericUpDownTickmarkLength_ValueChanged(object sender, EventArgs e)
		{
			_axisAppearance.TickmarkLength = Convert.ToInt32(((NumericUpDown)sender).Value);
		}

		private void CheckEditVisualRangeAuto_CheckedChanged(object sender, EventArgs e)
		{
			bool automatic = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
			_axisAppearance.VisualRange.Auto = automatic;
            // Pan-outside editing needs both a manual range and PanOutsideRangeEditable; the Min
            // and Max boxes need only a manual range.
            checkEditPanOutsideRange.Enabled = !automatic && _axisAppearance.VisualRange.PanOutsideRangeEditable;
			textEditVisualRangeMin.Enabled = !automatic;
			textEditVisualRangeMax.Enabled = !automatic;
		}

	    private void checkEditPanOutsideRange_CheckedChanged(object sender, EventArgs e)
	    {
	        _axisAppearance.VisualRange.PanOutsideRange = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
	    }

		/// <summary>
		/// An empty box, or a minus sign typed as the first key of a negative number, means "no
		/// bound yet".
		/// </summary>
		private static bool IsNoBound(string text)
		{
			return String.IsNullOrEmpty(text) || text == CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
		}

	    private void TextEditVisualRangeMin_EditValueChanged(object sender, EventArgs e)
		{
			var value = ((DevExpress.XtraEditors.TextEdit)sender).Text;
			// "No bound" is stored as NaN; any other text has already passed the EditValueChanging
			// check.
			_axisAppearance.VisualRange.Min = IsNoBound(value) ? Double.NaN : Convert.ToDouble(value);
		}

		private void TextEditVisualRangeMax_EditValueChanged(object sender, EventArgs e)
		{
			var value = ((DevExpress.XtraEditors.TextEdit)sender).Text;
			// Same conversion as the minimum: "" or a lone minus sign becomes NaN, and any other
			// text has already passed TextEditVisualRangeMax_EditValueChanging.
			_axisAppearance.VisualRange.Max = IsNoBound(value) ? Double.NaN : Convert.ToDouble(value);
		}

		/// <summary>
		/// Rejects any non-empty text that does not parse as a number in the current culture, the
		/// one the Convert in EditValueChanged uses, so that Convert only sees empty or numeric
		/// text, or the minus sign that starts a negative number. A leading sign is allowed, a
		/// group separator is not; for example "-5" passes and "1,000.5" in an en-US culture fails.
		/// </summary>
		private void TextEditVisualRangeMin_EditValueChanging(object sender, ChangingEventArgs e)
		{
			double result;
			string text = e.NewValue.ToString();
			if (!IsNoBound(text) && !Double.TryParse(text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture, out result))
				e.Cancel = true;
		}

		private void TextEditVisualRangeMax_EditValueChanging(object sender, ChangingEventArgs e)
		{
			double result;
			string text = e.NewValue.ToString();
			if (!IsNoBound(text) && !Double.TryParse(text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture, out result))
				e.Cancel = true;
		}

        private void checkEditRatio_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
            _axisAppearance.VisualRange.RatioEnabled = enable;
            // Both flags must be set for the spinner to be editable; unticking the box disables it
            // but leaves the stored Ratio as it is.
            numericUpDownRatio.Enabled = enable && _axisAppearance.VisualRange.RatioEditable;
        }

        private void numericUpDownRatio_ValueChanged(object sender, EventArgs e)
		{
            // Ratio is stored as an int; the spinner's value has no fraction, so nothing is lost.
            _axisAppearance.VisualRange.Ratio = Convert.ToInt32(((NumericUpDown)sender).Value);
		}

		/// <summary>
		/// The child editors are owned through the Controls collections and are released by
		/// base.Dispose; components is released only when it is not null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.checkEditLabelVisible = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTickmarkVisible = new DevExpress.XtraEditors.CheckEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.textEditScaleDistance = new DevExpress.XtraEditors.TextEdit();
            this.checkEditAutoScale = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkEditGridVisible = new DevExpress.XtraEditors.CheckEdit();
            this.numericUpDownGridWidth = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxEditGridStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.colorEditGridColor = new DevExpress.XtraEditors.ColorEdit();
            this.textEditTitle = new DevExpress.XtraEditors.TextEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxEditTitleAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditUnit = new DevExpress.XtraEditors.CheckEdit();
            this.textEditUnit = new DevExpress.XtraEditors.TextEdit();
            this.checkEditTitleVisible = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownRatio = new System.Windows.Forms.NumericUpDown();
            this.checkEditRatio = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPanOutsideRange = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.textEditVisualRangeMin = new DevExpress.XtraEditors.TextEdit();
            this.checkEditZoomAuto = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.textEditVisualRangeMax = new DevExpress.XtraEditors.TextEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTickmarkLength = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownLabelDigits = new System.Windows.Forms.NumericUpDown();
            this.comboBoxEditLabelType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label3 = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.checkEditLabelVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTickmarkVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditScaleDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoScale.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGridVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGridWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGridStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditGridColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTitleAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleVisible.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPanOutsideRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVisualRangeMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZoomAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVisualRangeMax.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTickmarkLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLabelType.Properties)).BeginInit();
            this.SuspendLayout();

			// checkEditLabelVisible
			// 
			this.checkEditLabelVisible.Location = new System.Drawing.Point(6, 19);
			this.checkEditLabelVisible.Name = "checkEditLabelVisible";
			this.checkEditLabelVisible.Properties.AutoWidth = true;
			this.checkEditLabelVisible.Properties.Caption = "Show labels";
			this.checkEditLabelVisible.Size = new System.Drawing.Size(78, 19);
			this.checkEditLabelVisible.TabIndex = 22;
			this.checkEditLabelVisible.CheckedChanged += new System.EventHandler(this.CheckEditLabelVisible_CheckedChanged);
			// 
			// checkEditTickmarkVisible
			// 
			this.checkEditTickmarkVisible.Location = new System.Drawing.Point(285, 19);
			this.checkEditTickmarkVisible.Name = "checkEditTickmarkVisible";
			this.checkEditTickmarkVisible.Properties.AutoWidth = true;
			this.checkEditTickmarkVisible.Properties.Caption = "Show tickmarks";
			this.checkEditTickmarkVisible.Size = new System.Drawing.Size(95, 19);
			this.checkEditTickmarkVisible.TabIndex = 21;
			this.checkEditTickmarkVisible.CheckedChanged += new System.EventHandler(this.CheckEditTickmarkVisible_CheckedChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(282, 22);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(52, 13);
			this.label15.TabIndex = 20;
			this.label15.Text = "Distance:";
			// 
			// textEditScaleDistance
			// 
			this.textEditScaleDistance.Location = new System.Drawing.Point(343, 19);
			this.textEditScaleDistance.Name = "textEditScaleDistance";
			this.textEditScaleDistance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditScaleDistance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditScaleDistance.Properties.Mask.EditMask = "f";
			this.textEditScaleDistance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.textEditScaleDistance.Size = new System.Drawing.Size(160, 20);
			this.textEditScaleDistance.TabIndex = 19;
			this.textEditScaleDistance.EditValueChanged += new System.EventHandler(this.TextEditScaleDistance_EditValueChanged);
			// 
			// checkEditAutoScale
			// 
			this.checkEditAutoScale.Location = new System.Drawing.Point(6, 19);
			this.checkEditAutoScale.Name = "checkEditAutoScale";
			this.checkEditAutoScale.Properties.AutoWidth = true;
			this.checkEditAutoScale.Properties.Caption = "Automatic scale";
			this.checkEditAutoScale.Size = new System.Drawing.Size(97, 19);
			this.checkEditAutoScale.TabIndex = 18;
			this.checkEditAutoScale.CheckedChanged += new System.EventHandler(this.CheckEditAutoScale_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.checkEditGridVisible);
			this.groupBox4.Controls.Add(this.numericUpDownGridWidth);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.comboBoxEditGridStyle);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.colorEditGridColor);
			this.groupBox4.Location = new System.Drawing.Point(3, 257);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(514, 101);
			this.groupBox4.TabIndex = 17;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Grid lines";
			// 
			// checkEditGridVisible
			// 
			this.checkEditGridVisible.Location = new System.Drawing.Point(6, 20);
			this.checkEditGridVisible.Name = "checkEditGridVisible";
			this.checkEditGridVisible.Properties.AutoWidth = true;
			this.checkEditGridVisible.Properties.Caption = "Visible";
			this.checkEditGridVisible.Size = new System.Drawing.Size(51, 19);
			this.checkEditGridVisible.TabIndex = 11;
			this.checkEditGridVisible.CheckedChanged += new System.EventHandler(this.CheckEditGridVisible_CheckedChanged);
			// 
			// numericUpDownGridWidth
			// 
			this.numericUpDownGridWidth.Location = new System.Drawing.Point(89, 71);
			this.numericUpDownGridWidth.Name = "numericUpDownGridWidth";
			this.numericUpDownGridWidth.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownGridWidth.TabIndex = 13;
			this.numericUpDownGridWidth.ValueChanged += new System.EventHandler(this.NumericUpDownGridWidth_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Width:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(282, 73);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(30, 13);
			this.label11.TabIndex = 11;
			this.label11.Text = "Style";
			// 
			// comboBoxEditGridStyle
			// 
			this.comboBoxEditGridStyle.Location = new System.Drawing.Point(343, 70);
			this.comboBoxEditGridStyle.Name = "comboBoxEditGridStyle";
			this.comboBoxEditGridStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditGridStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditGridStyle.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditGridStyle.TabIndex = 10;
			this.comboBoxEditGridStyle.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditGridStyle_SelectedValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Color:";
			// 
			// colorEditGridColor
			// 
			this.colorEditGridColor.EditValue = System.Drawing.Color.Empty;
			this.colorEditGridColor.Location = new System.Drawing.Point(89, 45);
			this.colorEditGridColor.Name = "colorEditGridColor";
			this.colorEditGridColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorEditGridColor.Size = new System.Drawing.Size(160, 20);
			this.colorEditGridColor.TabIndex = 8;
			this.colorEditGridColor.EditValueChanged += new System.EventHandler(this.ColorEditGridColor_EditValueChanged);
			// 
			// textEditTitle
			// 
			this.textEditTitle.Location = new System.Drawing.Point(89, 19);
			this.textEditTitle.Name = "textEditTitle";
			this.textEditTitle.Size = new System.Drawing.Size(160, 20);
			this.textEditTitle.TabIndex = 23;
			this.textEditTitle.EditValueChanged += new System.EventHandler(this.TextEditTitle_EditValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.checkEditAutoScale);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.textEditScaleDistance);
			this.groupBox1.Location = new System.Drawing.Point(3, 84);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(514, 54);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Scale";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.comboBoxEditTitleAlignment);
			this.groupBox2.Controls.Add(this.checkEditUnit);
			this.groupBox2.Controls.Add(this.textEditUnit);
			this.groupBox2.Controls.Add(this.checkEditTitleVisible);
			this.groupBox2.Controls.Add(this.textEditTitle);
			this.groupBox2.Location = new System.Drawing.Point(3, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(514, 75);
			this.groupBox2.TabIndex = 26;
			this.groupBox2.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 13);
			this.label7.TabIndex = 28;
			this.label7.Text = "Alignment:";
			// 
			// comboBoxEditTitleAlignment
			// 
			this.comboBoxEditTitleAlignment.Location = new System.Drawing.Point(89, 45);
			this.comboBoxEditTitleAlignment.Name = "comboBoxEditTitleAlignment";
			this.comboBoxEditTitleAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditTitleAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditTitleAlignment.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditTitleAlignment.TabIndex = 27;
			this.comboBoxEditTitleAlignment.SelectedValueChanged += new System.EventHandler(this.comboBoxEditTitleAlignment_SelectedValueChanged);
			// 
			// checkEditUnit
			// 
			this.checkEditUnit.Location = new System.Drawing.Point(285, 19);
			this.checkEditUnit.Name = "checkEditUnit";
			this.checkEditUnit.Properties.AutoWidth = true;
			this.checkEditUnit.Properties.Caption = "Unit:";
			this.checkEditUnit.Size = new System.Drawing.Size(45, 19);
			this.checkEditUnit.TabIndex = 26;
			this.checkEditUnit.CheckedChanged += new System.EventHandler(this.CheckEditUnit_CheckedChanged);
			// 
			// textEditUnit
			// 
			this.textEditUnit.Location = new System.Drawing.Point(343, 18);
			this.textEditUnit.Name = "textEditUnit";
			this.textEditUnit.Size = new System.Drawing.Size(160, 20);
			this.textEditUnit.TabIndex = 25;
			this.textEditUnit.EditValueChanged += new System.EventHandler(this.TextEditUnit_EditValueChanged);
			// 
			// checkEditTitleVisible
			// 
			this.checkEditTitleVisible.Location = new System.Drawing.Point(6, 19);
			this.checkEditTitleVisible.Name = "checkEditTitleVisible";
			this.checkEditTitleVisible.Properties.AutoWidth = true;
			this.checkEditTitleVisible.Properties.Caption = "Title:";
			this.checkEditTitleVisible.Size = new System.Drawing.Size(46, 19);
			this.checkEditTitleVisible.TabIndex = 24;
			this.checkEditTitleVisible.CheckedChanged += new System.EventHandler(this.CheckEditTitleVisible_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.numericUpDownRatio);
			this.groupBox3.Controls.Add(this.checkEditRatio);
            this.groupBox3.Controls.Add(this.checkEditPanOutsideRange);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.textEditVisualRangeMin);
			this.groupBox3.Controls.Add(this.checkEditZoomAuto);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.textEditVisualRangeMax);
			this.groupBox3.Location = new System.Drawing.Point(3, 364);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(514, 102);
			this.groupBox3.TabIndex = 26;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Visual range";
			// 
			// numericUpDownRatio
			// 
			this.numericUpDownRatio.Location = new System.Drawing.Point(89, 70);
			this.numericUpDownRatio.Name = "numericUpDownRatio";
			this.numericUpDownRatio.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownRatio.TabIndex = 14;
			this.numericUpDownRatio.ValueChanged += new System.EventHandler(this.numericUpDownRatio_ValueChanged);
			// 
			// checkEditRatio
			// 
			this.checkEditRatio.Location = new System.Drawing.Point(6, 69);
			this.checkEditRatio.Name = "checkEditRatio";
			this.checkEditRatio.Properties.AutoWidth = true;
			this.checkEditRatio.Properties.Caption = "Ratio to X:";
			this.checkEditRatio.Size = new System.Drawing.Size(73, 19);
			this.checkEditRatio.TabIndex = 24;
			this.checkEditRatio.CheckedChanged += new System.EventHandler(this.checkEditRatio_CheckedChanged);
			// 
            // checkEditPanOutsideRange
            // 
            this.checkEditPanOutsideRange.Location = new System.Drawing.Point(6, 44);
            this.checkEditPanOutsideRange.Name = "checkEditPanOutsideRange";
            this.checkEditPanOutsideRange.Properties.AutoWidth = true;
            this.checkEditPanOutsideRange.Properties.Caption = "Allow pan outside";
            this.checkEditPanOutsideRange.Size = new System.Drawing.Size(106, 19);
            this.checkEditPanOutsideRange.TabIndex = 23;
            this.checkEditPanOutsideRange.CheckedChanged += new System.EventHandler(this.checkEditPanOutsideRange_CheckedChanged);
            // 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(282, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 13);
			this.label2.TabIndex = 22;
			this.label2.Text = "Minimum:";
			// 
			// textEditVisualRangeMin
			// 
			this.textEditVisualRangeMin.Location = new System.Drawing.Point(343, 18);
			this.textEditVisualRangeMin.Name = "textEditVisualRangeMin";
			this.textEditVisualRangeMin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditVisualRangeMin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditVisualRangeMin.Size = new System.Drawing.Size(160, 20);
			this.textEditVisualRangeMin.TabIndex = 21;
			this.textEditVisualRangeMin.EditValueChanged += new System.EventHandler(this.TextEditVisualRangeMin_EditValueChanged);
			this.textEditVisualRangeMin.EditValueChanging += new ChangingEventHandler(TextEditVisualRangeMin_EditValueChanging);
			// 
			// checkEditZoomAuto
			// 
			this.checkEditZoomAuto.Location = new System.Drawing.Point(6, 18);
			this.checkEditZoomAuto.Name = "checkEditZoomAuto";
			this.checkEditZoomAuto.Properties.AutoWidth = true;
			this.checkEditZoomAuto.Properties.Caption = "Automatic";
			this.checkEditZoomAuto.Size = new System.Drawing.Size(70, 19);
			this.checkEditZoomAuto.TabIndex = 18;
			this.checkEditZoomAuto.CheckedChanged += new System.EventHandler(this.CheckEditVisualRangeAuto_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(282, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 20;
			this.label1.Text = "Maximum:";
			// 
			// textEditVisualRangeMax
			// 
			this.textEditVisualRangeMax.Location = new System.Drawing.Point(343, 44);
			this.textEditVisualRangeMax.Name = "textEditVisualRangeMax";
			this.textEditVisualRangeMax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditVisualRangeMax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEditVisualRangeMax.Size = new System.Drawing.Size(160, 20);
			this.textEditVisualRangeMax.TabIndex = 19;
			this.textEditVisualRangeMax.EditValueChanged += new System.EventHandler(this.TextEditVisualRangeMax_EditValueChanged);
			this.textEditVisualRangeMax.EditValueChanging += new ChangingEventHandler(TextEditVisualRangeMax_EditValueChanging);
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.numericUpDownTickmarkLength);
			this.groupBox5.Controls.Add(this.label6);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Controls.Add(this.numericUpDownLabelDigits);
			this.groupBox5.Controls.Add(this.comboBoxEditLabelType);
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.Controls.Add(this.checkEditTickmarkVisible);
			this.groupBox5.Controls.Add(this.checkEditLabelVisible);
			this.groupBox5.Location = new System.Drawing.Point(3, 144);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(514, 107);
			this.groupBox5.TabIndex = 27;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Label";
			// 
			// numericUpDownTickmarkLength
			// 
			this.numericUpDownTickmarkLength.Location = new System.Drawing.Point(343, 73);
			this.numericUpDownTickmarkLength.Name = "numericUpDownTickmarkLength";
			this.numericUpDownTickmarkLength.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownTickmarkLength.TabIndex = 31;
			this.numericUpDownTickmarkLength.ValueChanged += new System.EventHandler(this.NumericUpDownTickmarkLength_ValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(282, 75);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(43, 13);
			this.label6.TabIndex = 30;
			this.label6.Text = "Length:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 50);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(34, 13);
			this.label12.TabIndex = 29;
			this.label12.Text = "Type:";
			// 
			// numericUpDownLabelDigits
			// 
			this.numericUpDownLabelDigits.Location = new System.Drawing.Point(89, 73);
			this.numericUpDownLabelDigits.Name = "numericUpDownLabelDigits";
			this.numericUpDownLabelDigits.Size = new System.Drawing.Size(160, 20);
			this.numericUpDownLabelDigits.TabIndex = 15;
			this.numericUpDownLabelDigits.ValueChanged += new System.EventHandler(this.NumericUpDownLabelDigits_ValueChanged);
			// 
			// comboBoxEditLabelType
			// 
			this.comboBoxEditLabelType.Location = new System.Drawing.Point(89, 47);
			this.comboBoxEditLabelType.Name = "comboBoxEditLabelType";
			this.comboBoxEditLabelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditLabelType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditLabelType.Size = new System.Drawing.Size(160, 20);
			this.comboBoxEditLabelType.TabIndex = 28;
			this.comboBoxEditLabelType.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditLabelType_SelectedValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Decimal digits:";
			// 
			// AxisControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(520, 450);
            this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox4);
			this.Name = "AxisControl";
			this.Size = new System.Drawing.Size(520, 476);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLabelVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTickmarkVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditScaleDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoScale.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGridVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGridWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGridStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditGridColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTitleAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTitleVisible.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPanOutsideRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVisualRangeMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZoomAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVisualRangeMax.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTickmarkLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLabelType.Properties)).EndInit();
            this.ResumeLayout(false);
		}
	}
}
