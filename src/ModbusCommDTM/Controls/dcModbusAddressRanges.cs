/*
 * A Windows Forms control that edits an address selection held in a parameter as a ';'-separated
 * string whose first field is the mode: "S;n;;" for one value, "R;lo;hi;" for a range and "A;;;"
 * for all. UpdateValue parses the parameter's string into the radio buttons and text boxes. Edits
 * flow back through GetParaString: a radio button change writes at once, while an accepted
 * keystroke starts timer1, whose tick calls SendValue. Typing is filtered only after Init attaches
 * the key handlers. min and max are 1 and 247 unless SetMinMax changes them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using ToolLib;

namespace ModbusCommDTM.Controls
{
    public class dcModbusAddressRanges : dc
    {
        /// <summary>
        /// SetMinMax replaces both bounds; they are read on each keystroke and each GetParaString
        /// call, so a change applies from the next input on.
        /// </summary>
        private long min = 1;
        private long max = 247;
        /// <summary>
        /// When false, SendValue drops an out-of-range value without telling the user, instead of
        /// showing a message box.
        /// </summary>
        private bool isPrivateDialogEnabled = true;

        public dcModbusAddressRanges()
        {
            InitializeComponent();
        }

        public bool IsPrivateDialogEnabled
        {
            get { return isPrivateDialogEnabled; }
            set { isPrivateDialogEnabled = value; }
        }

        /// <summary>
        /// The key handlers are not attached in InitializeComponent, so until this runs the text
        /// boxes accept any input.
        /// </summary>
        internal void Init()
        {
            textBoxMax.KeyPress += new KeyPressEventHandler(textBoxMax_KeyPress);
            textBoxMin.KeyPress += new KeyPressEventHandler(textBoxMin_KeyPress);
            textBoxSingle.KeyPress += new KeyPressEventHandler(textBoxSingle_KeyPress);
        }

        public void SetMinMax(long aMin, long aMax)
        {
            min = aMin;
            max = aMax;
        }

        /// <summary>
        /// Returns true in every case; exceptions from parsing are swallowed, and the result shows
        /// only in IconStatus.ControlState.
        /// </summary>
        public override bool UpdateValue()
        {
            try
            {
                base.UpdateValue();
                if (parameterData != null && IconStatus.ErrorItem == null)
                {
                    string paraString = parameterData.GetControlString();
                    if (Validate(paraString))
                    {
                        SetValue(paraString);
                        IconStatus.ControlState = ControlState.Valid;
                    }
                    else
                    {
                        // The boxes of the value's mode are shown so that it can be completed.
                        SetMode(paraString.Split(';')[0]);
                        IconStatus.ControlState = ControlState.Invalid;
                    }
                }

            }
            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// SetMode runs first so the right boxes are visible. The text boxes are filled before
        /// Checked is set, so if Checked changes, the CheckedChanged handler, which reads the boxes
        /// through GetParaString, writes back the new values.
        /// </summary>
        private void SetValue(string paramString)
        {
            try
            {
                // SET RADIO BUTTON FROM PARA STRING
                string[] paraItemStrings = paramString.Split(';');
                SetMode(paraItemStrings[0]);
                switch (paraItemStrings[0])
                {
                    case "S":
                        {
                            this.textBoxSingle.Text = paraItemStrings[1];
                            this.radioButtonSingle.Checked = true;
                            break;
                        }
                    case "R":
                        {
                            this.textBoxMin.Text = paraItemStrings[1];
                            this.textBoxMax.Text = paraItemStrings[2];
                            this.radioButtonRange.Checked = true;
                            break;
                        }
                    case "A":
                        {
                            this.radioButtonAll.Checked = true;
                            break;
                        }
                    // An unknown mode changes no control.
                    default:
                        break;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Validates the parameter ranges.
        /// </summary>
        /// <param name="para">The para.</param>
        /// <returns></returns>
        private bool Validate(string para)
        {
            // Validate also gates the other radio buttons, keeping an incomplete value locked in
            // its mode until the missing field is filled. Example: "R;5;;" disables Single and All
            // and returns false, while "R;5;9;" enables them again and returns true. Any mode
            // other than S or R, including "A", passes.
            string[] paraItemStrings = para.Split(';');
            switch (paraItemStrings[0])
            {
                case "S":
                    {
                        if (paraItemStrings[1].Length == 0)
                        {
                            radioButtonRange.Enabled = false;
                            radioButtonAll.Enabled = false;
                            return false;
                        }
                        radioButtonRange.Enabled = true;
                        radioButtonAll.Enabled = true;
                        break;
                    }
                case "R":
                    {
                        if (paraItemStrings[1].Length == 0 || paraItemStrings[2].Length == 0)
                        {
                            radioButtonSingle.Enabled = false;
                            radioButtonAll.Enabled = false;
                            return false;
                        }
                        radioButtonSingle.Enabled = true;
                        radioButtonAll.Enabled = true;
                        break;
                    }
                default:
                    break;
            }
            return true;
        }

        public override void UpdateLanguage()
        {
            // Enabled is set from access rights even when parameterData is null; only the base
            // update and the caption need the parameter.
            Enabled = dc.CalculateEnableForAccess(parameterData);
            if (parameterData != null)
            {
                base.UpdateLanguage();
                groupBox1.Text = parameterData.GetLabel();
            }
        }

        /// <summary>
        /// Mode "A" hides all three boxes; an unrecognised mode leaves visibility unchanged.
        /// </summary>
        private void SetMode(string mode)
        {
            switch (mode)
            {
                case "S":
                    {
                        textBoxSingle.Visible = true;
                        textBoxMin.Visible = false;
                        textBoxMax.Visible = false;
                        break;
                    }
                case "R":
                    {
                        textBoxSingle.Visible = false;
                        textBoxMin.Visible = true;
                        textBoxMax.Visible = true;
                        break;
                    }
                case "A":
                    {
                        textBoxSingle.Visible = false;
                        textBoxMin.Visible = false;
                        textBoxMax.Visible = false;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the string for the checked button, "ERROR" when a non-empty box is outside
        /// min..max, or an empty string when no button is checked. Example: Range with boxes 3 and
        /// 12 gives "R;3;12;", and Single holding 300 under the default bounds gives "ERROR".
        /// </summary>
        private string GetParaString()
        {
            string paraString = string.Empty;

            if (radioButtonSingle.Checked)
            {
                // An empty box is not range-checked and yields "S;;;", which Validate later
                // rejects.
                if ((textBoxSingle.Text.Length > 0) && (!Tools.IsValueInRange(textBoxSingle.Text, min, max)))
                    return "ERROR";
                paraString = "S;" + textBoxSingle.Text + ";;";
            }
            if (radioButtonRange.Checked)
            {
                // The bounds are range-checked only once both boxes hold text; a half-filled range
                // yields "R;lo;;" or "R;;hi;".
                if (textBoxMin.Text.Length > 0 && textBoxMax.Text.Length > 0)
                {
                    if (!Tools.IsValueInRange(textBoxMin.Text, min, max) || !Tools.IsValueInRange(textBoxMax.Text, min, max))

                        return "ERROR";

                }
                paraString = "R;" + textBoxMin.Text + ";" + textBoxMax.Text + ";";
            }
            if (radioButtonAll.Checked)
            {
                paraString = "A;;;";
            }
            return paraString;
        }

        /// <summary>
        /// The event fires for the button being unchecked as well as the one being checked. Unlike
        /// SendValue, this handler neither calls Validate nor updates the icon.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Like SendValue, a value outside min..max or no checked button writes nothing.
            string paraString = GetParaString();
            if (parameterData != null && paraString.Length > 0 && !paraString.Equals("ERROR"))
            {
                parameterData.SetControlString(paraString);
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            SendValue();
        }

        /// <summary>
        /// There are three outcomes. "ERROR" shows the localized out-of-range message if
        /// IsPrivateDialogEnabled. An empty string writes nothing. Any other string is written only
        /// if Validate passes, and the icon then shows Valid or Invalid.
        /// </summary>
        private void SendValue()
        {
            string paraString;
            paraString = GetParaString();
            if (!paraString.Equals("ERROR"))
            {
                if (parameterData != null && (paraString.Length > 0))
                {
                    if (Validate(paraString))
                    {
                        parameterData.SetControlString(paraString);
                        IconStatus.ControlState = ControlState.Valid;
                    }
                    else
                    {
                        IconStatus.ControlState = ControlState.Invalid;
                    }
                }
            }
            else if (IsPrivateDialogEnabled)
            {
                MessageBox.Show(global::ModbusCommDTM.LocalizedLiterals.Value_out_of_Range);
            }
        }

        /// <summary>
        /// KeyPress fires before the character enters the box, so the write-back waits for timer1's
        /// tick, by which time Text includes the accepted key.
        /// </summary>
        private void textBoxSingle_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !IsInputValid(e.KeyChar, sender as TextBox);
            if (!e.Handled)
            {
                timer1.Start();
            }
        }

        private void textBoxMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !IsInputValid(e.KeyChar, sender as TextBox);
            if (!e.Handled)
            {
                timer1.Start();
            }
        }

        private void textBoxMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !IsInputValid(e.KeyChar, sender as TextBox);

            if (!e.Handled)
            {
                timer1.Start();
            }
        }

        /// <summary>
        /// Uses the same filter as the connection-type control, but bounded by the min and max
        /// fields. Example: after SetMinMax(1, 100), typing '0' at the end of "100" gives "1000",
        /// which is rejected. Backspace passes unchecked, so a deletion can leave text outside
        /// min..max, which GetParaString then reports as ERROR.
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

        /// <summary>
        /// Stopping first means each Start yields at most one SendValue.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            SendValue();
        }

        /// <summary>
        /// The tooltip is added to the group box as well as wherever the base class places it.
        /// </summary>
        public override void SetTooltipText(string tooltipText)
        {
            base.SetTooltipText(tooltipText);
            toolTipHelper.AddToolTip(groupBox1, tooltipText);
        }

        #region Component Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dcModbusAddressRanges));
            this.dci1 = new JaldeMex.DtmGuiLibrary.dci();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonRange = new System.Windows.Forms.RadioButton();
            this.textBoxMax = new System.Windows.Forms.TextBox();
            this.textBoxMin = new System.Windows.Forms.TextBox();
            this.textBoxSingle = new System.Windows.Forms.TextBox();
            this.radioButtonSingle = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dci1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dci1
            // 
            resources.ApplyResources(this.dci1, "dci1");
            this.dci1.ControlState = JaldeMex.DtmGuiLibrary.ControlState.Undefined;
            this.dci1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dci1.ErrorItem = null;
            this.dci1.Name = "dci1";
            this.dci1.ParameterDataState = JaldeMex.DtmGuiLibrary.ParameterDataState.Undefined;
            this.dci1.TabStop = false;
            this.dci1.ToolTipState = JaldeMex.DtmGuiLibrary.ToolTipState.Default;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButtonAll);
            this.groupBox1.Controls.Add(this.radioButtonRange);
            this.groupBox1.Controls.Add(this.textBoxMax);
            this.groupBox1.Controls.Add(this.textBoxMin);
            this.groupBox1.Controls.Add(this.textBoxSingle);
            this.groupBox1.Controls.Add(this.radioButtonSingle);
            this.groupBox1.Controls.Add(this.dci1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonAll
            // 
            resources.ApplyResources(this.radioButtonAll, "radioButtonAll");
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonRange
            // 
            resources.ApplyResources(this.radioButtonRange, "radioButtonRange");
            this.radioButtonRange.Name = "radioButtonRange";
            this.radioButtonRange.TabStop = true;
            this.radioButtonRange.UseVisualStyleBackColor = true;
            this.radioButtonRange.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // textBoxMax
            // 
            resources.ApplyResources(this.textBoxMax, "textBoxMax");
            this.textBoxMax.Name = "textBoxMax";
            // 
            // textBoxMin
            // 
            resources.ApplyResources(this.textBoxMin, "textBoxMin");
            this.textBoxMin.Name = "textBoxMin";
            // 
            // textBoxSingle
            // 
            resources.ApplyResources(this.textBoxSingle, "textBoxSingle");
            this.textBoxSingle.Name = "textBoxSingle";
            // 
            // radioButtonSingle
            // 
            resources.ApplyResources(this.radioButtonSingle, "radioButtonSingle");
            this.radioButtonSingle.Name = "radioButtonSingle";
            this.radioButtonSingle.TabStop = true;
            this.radioButtonSingle.UseVisualStyleBackColor = true;
            this.radioButtonSingle.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dcModbusAddressRanges
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "dcModbusAddressRanges";
            ((System.ComponentModel.ISupportInitialize)(this.dci1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Control Members

        private System.ComponentModel.IContainer components;
        private JaldeMex.DtmGuiLibrary.dci dci1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonRange;
        private System.Windows.Forms.TextBox textBoxMax;
        private System.Windows.Forms.TextBox textBoxMin;
        private System.Windows.Forms.TextBox textBoxSingle;
        private System.Windows.Forms.RadioButton radioButtonSingle;
        /// <summary>
        /// Set in InitializeComponent to a 10 ms interval; its only job is to delay SendValue until
        /// the key press has been applied.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        #endregion
    }
}
