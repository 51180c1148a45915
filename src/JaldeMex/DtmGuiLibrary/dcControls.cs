/*
 * Composite parameter controls built around the sub-controls from dsc.cs, each deriving, directly
 * or through dcGroup, from dc. Each one lays its sub-control out with a label, group box, unit or
 * status icon. Classes with their own caption set it in UpdateLanguage after the base call,
 * through Caption, with Prefix and Postfix where the class has them. The table-based classes
 * expose column widths as properties, and the percentage columns share whatever the fixed 21-pixel
 * icon column leaves.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JaldeMex.DtmGuiLibrary
{
    /// <summary>
    /// A sub-control in a group box captioned with the parameter's label.
    /// </summary>
    public class dcGroup : dc
    {
        private readonly GroupBox groupBox = new GroupBox { Dock = DockStyle.Fill };

        /// <summary>
        /// Internal, so only the derived classes choose the sub-control and size; the sub-control
        /// fills the group box and the group box fills this control, so the given size frames both.
        /// </summary>
        internal dcGroup(Control sub, Size size)
        {
            groupBox.Controls.Add(sub);
            Controls.Add(groupBox);
            Size = size;
        }

        public override void UpdateLanguage()
        {
            base.UpdateLanguage();
            // Passes no prefix or postfix, and runs on every UpdateLanguage, so a language change
            // renames the group box.
            groupBox.Text = Caption(null, null);
        }
    }

    /// <summary>
    /// Radio buttons, one per entry.
    /// </summary>
    public class dcRadioButtonGroup : dcGroup
    {
        public dcRadioButtonGroup()
            : base(new dscRadioButton { Dock = DockStyle.Fill }, new Size(120, 90))
        {
        }
    }

    /// <summary>
    /// A combo box beside the parameter's label. Controls[0].Controls[0] is the combo box.
    /// </summary>
    public class dcComboBoxLabel : dc
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly dscComboBox comboBox = new dscComboBox { Dock = DockStyle.Fill };
        private bool enableLabel = true;

        public dcComboBoxLabel()
        {
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            // Label and combo box split what the 21-pixel icon column leaves, half each.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
            // Added before the label so the combo box is table.Controls[0], where the class
            // comment says it is; the cell coordinates, not the order, put it in column 1.
            table.Controls.Add(comboBox, 1, 0);
            table.Controls.Add(label, 0, 0);
            table.Controls.Add(IconStatus, 2, 0);
            Controls.Add(table);
            Size = new Size(300, 27);
        }

        public string Prefix { get; set; }
        public string Postfix { get; set; }

        public bool EnableLabel
        {
            get { return enableLabel; }
            set
            {
                enableLabel = value;
                label.Visible = value;
                // Hiding the label alone would leave an empty half-width cell; at 0% the combo
                // box's 50% becomes the whole remainder.
                table.ColumnStyles[0].Width = value ? 50F : 0F;
            }
        }

        public override void UpdateLanguage()
        {
            base.UpdateLanguage();
            // Prefix and Postfix are read only here, so setting them changes the label at the next
            // UpdateLanguage call.
            label.Text = Caption(Prefix, Postfix);
        }
    }

    /// <summary>
    /// A combo box listing the entries.
    /// </summary>
    public class dcComboBoxGroup : dcGroup
    {
        public dcComboBoxGroup()
            : base(new dscComboBox { Dock = DockStyle.Top }, new Size(120, 50))
        {
        }
    }

    /// <summary>
    /// A check box captioned with the parameter's label; OnControlEvent gets the check box as
    /// sender.
    /// </summary>
    public class dcCheckBox : dc
    {
        private readonly dscCheckBox checkBox = new dscCheckBox { Dock = DockStyle.Fill };

        public dcCheckBox()
        {
            Controls.Add(checkBox);
            Size = new Size(200, 24);
        }

        protected override object EventSender
        {
            get { return checkBox; }
        }
    }

    /// <summary>
    /// Status icon, label, text box and unit in one row; the widths are percentages, the icon's
    /// in pixels.
    /// </summary>
    public class dcTextBox : dc
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
        protected readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly dscTextBox textBox = new dscTextBox { Dock = DockStyle.Fill };
        private readonly Label unit = new Label { Dock = DockStyle.Fill, Visible = false };
        /// <summary>
        /// Kept apart from textBox.ReadOnly because UpdateLanguage overwrites that with the access
        /// check; this field keeps the requested setting across each recomputation.
        /// </summary>
        private bool readOnly;

        public dcTextBox()
        {
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            // The unit column starts at 0%, so even when EnableUnit shows the unit it gets no
            // width until UnitWidth is set.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
            table.Controls.Add(label, 0, 0);
            table.Controls.Add(textBox, 1, 0);
            table.Controls.Add(unit, 2, 0);
            table.Controls.Add(IconStatus, 3, 0);
            Controls.Add(table);
            Size = new Size(300, 27);
        }

        public string Prefix { get; set; }
        public string Postfix { get; set; }

        public ColumnStyle ColumnStyleLabel
        {
            get { return table.ColumnStyles[0]; }
            set
            {
                // Copies SizeType and Width into the existing style rather than replacing it, so
                // the getter keeps returning the table's live style; a null value throws.
                table.ColumnStyles[0].SizeType = value.SizeType;
                table.ColumnStyles[0].Width = value.Width;
            }
        }

        /// <summary>
        /// Percent widths are relative to each other: LabelWidth 60 and TextBoxWidth 30 with a 0%
        /// unit give the label two thirds of the space beside the icon, about 186 of 279 pixels at
        /// the default width of 300.
        /// </summary>
        public float LabelWidth
        {
            get { return table.ColumnStyles[0].Width; }
            set { table.ColumnStyles[0].Width = value; }
        }

        public float TextBoxWidth
        {
            get { return table.ColumnStyles[1].Width; }
            set { table.ColumnStyles[1].Width = value; }
        }

        public float UnitWidth
        {
            get { return table.ColumnStyles[2].Width; }
            set { table.ColumnStyles[2].Width = value; }
        }

        public float IconWidth
        {
            get { return table.ColumnStyles[3].Width; }
            set { table.ColumnStyles[3].Width = value; }
        }

        public bool EnableLabel
        {
            get { return label.Visible; }
            set { label.Visible = value; }
        }

        public bool EnableTextBox
        {
            get { return textBox.Enabled; }
            set { textBox.Enabled = value; }
        }

        public bool EnableUnit
        {
            get { return unit.Visible; }
            set { unit.Visible = value; }
        }

        public bool Multiline
        {
            get { return textBox.Multiline; }
            set { textBox.Multiline = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return textBox.ScrollBars; }
            set { textBox.ScrollBars = value; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                textBox.ReadOnly = value;
            }
        }

        public override void UpdateLanguage()
        {
            base.UpdateLanguage();
            label.Text = Caption(Prefix, Postfix);
            // The access check is rerun only here; a false result makes the box read-only even
            // when ReadOnly is false, while a true ReadOnly always wins the OR.
            textBox.ReadOnly = readOnly || !CalculateEnableForAccess(parameterData);
        }
    }

    /// <summary>
    /// Text box for an IP address; Label is its label.
    /// </summary>
    public class dcIPAddress : dcTextBox
    {
        /// <summary>
        /// Returns the same label instance dcTextBox lays out in column 0, so changes to it show in
        /// this control.
        /// </summary>
        public Control Label
        {
            get { return label; }
        }
    }
}
