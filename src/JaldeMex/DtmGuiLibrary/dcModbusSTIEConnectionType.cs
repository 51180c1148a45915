/*
 * A Windows Forms parameter control that shows a scan-mode radio button and a digit-only text box
 * inside a group box, both bound to a parameter through the dc base class. UpdateValue reads the
 * parameter's ';'-separated control string, checks that its second field is present, and sets the
 * status icon to match. Keystrokes in the text box are filtered so that the text they would
 * produce stays within min..max. EnableMultimode turns the text box and the radio button's second
 * option on or off together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ToolLib;

namespace JaldeMex.DtmGuiLibrary
{
    public class dcModbusSTIEConnectionType : JaldeMex.DtmGuiLibrary.dc
    {
        /// <summary>
        /// Bounds passed to Tools.IsValueInRange for each digit typed into dscTextBox1.
        /// </summary>
        const int min = 1;
        const int max = 247;

        /// <summary>
        /// Holds the id set through ParameterX; the setter tags it with the DscId "ScanMode", the
        /// same DscId that InitializeComponent gives dscRadioButton1.
        /// </summary>
        private MultiParameterId scanMode = new MultiParameterId();
        private MultiParameterId isControlEnabled = new MultiParameterId();

        private bool isMultiModeEnabled = false;

        #region Public Methods and Operators

        [Category("Parameter Data")]
        [Browsable(true)]
        [Editor(typeof(PropertyEditorParameterId), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("ScanMode")]
        public virtual string ParameterX
        {
            get
            {
                return scanMode.ParameterId;
            }

            set
            {
                // A null id is ignored, so the previous id and its registration stay in place.
                if (value != null)
                {
                    this.scanMode.ParameterId = value;
                    this.scanMode.DscId = "ScanMode";
                    // SetParameterIds receives a one-element array holding only the scan-mode id.
                    MultiParameterId[] mpiList = { this.scanMode };
                    SetParameterIds(mpiList);
                }
            }
        }
        
        public dcModbusSTIEConnectionType()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true even when validation fails or an exception is swallowed; the outcome shows
        /// only through IconStatus.ControlState.
        /// </summary>
        public override bool UpdateValue()
        {
            try
            {
                base.UpdateValue();
                // If the status icon already has an error item, validation and focusing are both
                // skipped here.
                if (parameterData != null && IconStatus.ErrorItem == null)
                {
                    string paraString = parameterData.GetControlString();
                    if (Validate(paraString))
                    {
                        this.SetValue(paraString);
                        IconStatus.ControlState = ControlState.Valid;
                    }
                    else
                    {
                        IconStatus.ControlState = ControlState.Invalid;
                    }

                    // Focus moves to the text box after every validation, whether it passed or
                    // not.
                    this.dscTextBox1.Focus();
                }
            }
            catch (Exception)
            {
            }

            return true;
        }

        private void SetValue(string paramString)
        {
        }

        /// <summary>
        /// Validates the parameter ranges.
        /// </summary>
        /// <param name="para">The para.</param>
        /// <returns></returns>
        private bool Validate(string para)
        {
            // A string without ';' fails. Only field index 1 is checked, and it must be non-empty.
            string[] paraItemStrings = para.Split(';');
            //only support for one value
            if (paraItemStrings.Length < 2 || paraItemStrings[1].Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Nothing runs while parameterData is null, not even the base update.
        /// </summary>
        public override void UpdateLanguage()
        {
            if (parameterData != null)
            {
                base.UpdateLanguage();
                groupBox1.Text = parameterData.GetLabel();
            }
        }
        #endregion

        /// <summary>
        /// The text box's Enabled state and the radio button's second option always follow the same
        /// enable value.
        /// </summary>
        internal void EnableMultimode(bool enable)
        {
            isMultiModeEnabled = enable;
            this.dscTextBox1.Enabled = enable;
            this.dscRadioButton1.EnableMultimode(enable);  
        }

        #region EventHandlers

        private void dscTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true keeps the keystroke from reaching the text box.
            e.Handled = !IsInputValid(e.KeyChar, sender as TextBox);
        }

      
        #endregion

        /// <summary>
        /// Builds the text the box would hold after the key and checks it against min..max.
        /// Example: with "24" and the caret at the end, typing '9' gives "249", which is above max
        /// 247 and so rejected. Non-digits are rejected, and backspace is accepted without any
        /// check.
        /// </summary>
        private bool IsInputValid(char c, TextBox textbox)
        {
            if (textbox == null || (c != '\b' && !Char.IsDigit(c)))
                return false;

            if (c != '\b')
            {
                string key;
                if (textbox.SelectedText.Length > 0)
                {
                    string oldText = textbox.SelectedText;
                    string newText = textbox.Text;
                    // With a selection, the typed character replaces the selected span at
                    // SelectionStart instead of being inserted.
                    key = newText.Remove(textbox.SelectionStart, oldText.Length).Insert(textbox.SelectionStart, string.Empty + c);
                }
                else
                {
                    key = textbox.Text;
                    key = key.Insert(textbox.SelectionStart, string.Empty + c);

                }
                if (!(Tools.IsValueInRange(key, min, max)))
                    return false;
            }
            return true;
        }

        #region wfc Designer created ode

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dcModbusSTIEConnectionType));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelScanAddress = new System.Windows.Forms.Label();
            this.dscTextBox1 = new JaldeMex.DtmGuiLibrary.dscTextBox();
            this.dci1 = new JaldeMex.DtmGuiLibrary.dci();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dscRadioButton1 = new JaldeMex.DtmGuiLibrary.dscRadioButtonSTIEScanMode(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dci1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelScanAddress);
            this.groupBox1.Controls.Add(this.dscRadioButton1);
            this.groupBox1.Controls.Add(this.dscTextBox1);
            this.groupBox1.Controls.Add(this.dci1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelScanAddress
            // 
            resources.ApplyResources(this.labelScanAddress, "labelScanAddress");
            this.labelScanAddress.Name = "labelScanAddress";
            // 
            // dscTextBox1
            // 
            resources.ApplyResources(this.dscTextBox1, "dscTextBox1");
            this.dscTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.dscTextBox1.DscId = null;
            this.dscTextBox1.Name = "dscTextBox1";
            this.dscTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dscTextBox1_KeyPress);
            // 
            // dci1
            // 
            resources.ApplyResources(this.dci1, "dci1");
            this.dci1.ControlState = JaldeMex.DtmGuiLibrary.ControlState.Valid;
            this.dci1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dci1.ErrorItem = null;
            this.dci1.Name = "dci1";
            this.dci1.ParameterDataState = JaldeMex.DtmGuiLibrary.ParameterDataState.Initializing;
            this.dci1.TabStop = false;
            this.dci1.ToolTipState = JaldeMex.DtmGuiLibrary.ToolTipState.Default;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // dscRadioButton1
            // 
            resources.ApplyResources(this.dscRadioButton1, "dscRadioButton1");
            this.dscRadioButton1.DscId = "ScanMode";
            this.dscRadioButton1.Name = "dscRadioButton1";
            // 
            // dcModbusSTIEConnectionType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.IconStatus = this.dci1;
            this.MinimumSize = new System.Drawing.Size(335, 81);
            this.Name = "dcModbusSTIEConnectionType";
            this.ParameterId = "P_FlagScanMode_ID";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dci1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Control Members

        private System.Windows.Forms.GroupBox groupBox1;
        private JaldeMex.DtmGuiLibrary.dci dci1;
        private dscRadioButtonSTIEScanMode dscRadioButton1;
        private dscTextBox dscTextBox1;
        private Label labelScanAddress;
        private ContextMenuStrip contextMenuStrip1;
        private System.ComponentModel.IContainer components;

        #endregion

      
    }
}
