/*
 * Shows one parameter as a group box holding a label, a digit-only text box and the status icon
 * dci1, which InitializeComponent assigns as IconStatus. UpdateValue runs the base refresh, then
 * sets the icon to Enabled or Error depending on whether Validate accepts the parameter's control
 * string. Every key press in the text box goes through IsInputValid, so only backspace and digits
 * that keep the text within min..max get through. UpdateLanguage retitles the group box from the
 * parameter label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ToolLib;

namespace JaldeMex.DtmGuiLibrary
{
	public class dcModbusSTIEConnectionType2 : dc
	{
	    private const int max = 247;
	    private const int min = 1;
        private System.ComponentModel.Container components = null;

        public dcModbusSTIEConnectionType2() : base()
        {
            InitializeComponent();
        }

	    public override bool UpdateValue()
		{
		    try
		    {
                base.UpdateValue();

                // With no parameter bound, or an error item already on the icon, the icon state is
                // left untouched.
                if (parameterData == null || IconStatus.ErrorItem != null)
                    return true;
                var val = parameterData.GetControlString();
                if (Validate(val))
                {
                    SetValue(val);
                    IconStatus.ControlState = ControlState.Enabled;
                }
                else
                {
                    IconStatus.ControlState = ControlState.Error;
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
	    /// The control string is split on ';' and its second field must be non-empty: "1" and "1;"
	    /// fail, "1;5" passes.
	    /// </summary>
	    private bool Validate(string para)
		{
            var stringpara = (string)para;
			string[] paraValue = stringpara.Split(';');
			if (paraValue.Length < 2 || paraValue[1].Length == 0)
            {
				return false;
			}
            return true;
		}

	    public override void UpdateLanguage()
		{
			if (parameterData != null)
			{
				base.UpdateLanguage();
				groupBox1.Text = this.parameterData.GetLabel();
			}
		}

		private void dscTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting Handled to true drops the key, so a rejected character never reaches the
			// text box.
			e.Handled = !IsInputValid(e.KeyChar, sender as TextBox);
		}

	    private bool IsInputValid(Char c, TextBox textbox)
		{
			// && binds tighter than ||, so this rejects a missing text box or any key that is
			// neither backspace nor a digit; backspace skips the range check.
			if (textbox == null || c != 0x8 && !Char.IsDigit(c))
				return false;

		    if(c!=0x8)
			{
				string value;

				// Builds the text as it would read after the key. "123" with "2" selected at index
				// 1, plus 5, gives "153"; with no selection, "24" with the caret at the end, plus
				// 7, gives "247".
				if (textbox.SelectedText.Length>0){
					string sel = textbox.SelectedText;
					string txt = textbox.Text;
					value=txt.Remove(textbox.SelectionStart, sel.Length).Insert(textbox.SelectionStart, string.Empty+c);
				}
				else
				{
					value = textbox.Text;
					value = value.Insert(textbox.SelectionStart, c + string.Empty);
				}

			    if (!Tools.IsValueInRange(value, min, max))
					return false;
			}
			return true;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dcModbusSTIEConnectionType2));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelScanAddress = new System.Windows.Forms.Label();
            this.dscTextBox1 = new JaldeMex.DtmGuiLibrary.dscTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dci1 = new JaldeMex.DtmGuiLibrary.dci();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dci1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelScanAddress);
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // dci1
            // 
            resources.ApplyResources(this.dci1, "dci1");
            this.dci1.ControlState = JaldeMex.DtmGuiLibrary.ControlState.Enabled;
            this.dci1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dci1.ErrorItem = null;
            this.dci1.Name = "dci1";
            this.dci1.ParameterDataState = JaldeMex.DtmGuiLibrary.ParameterDataState.NoAccess;
            this.dci1.TabStop = false;
            this.dci1.ToolTipState = JaldeMex.DtmGuiLibrary.ToolTipState.DeviceFaultStatus;
            // 
            // dcModbusSTIEConnectionType2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.IconStatus = this.dci1;
            this.MinimumSize = new System.Drawing.Size(335, 81);
            this.Name = "dcModbusSTIEConnectionType2";
            this.ParameterId = "P_FlagScanMode_ID";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dci1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		#region Designer variablen

		private System.Windows.Forms.GroupBox groupBox1;
		private dci dci1;
		private JaldeMex.DtmGuiLibrary.dscTextBox dscTextBox1;
		private System.Windows.Forms.Label labelScanAddress;
		private ContextMenuStrip contextMenuStrip1;
		#endregion

    }
}
