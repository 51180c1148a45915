/*
 * Builds the scan-range page, where a radio group bound to P_FlagScanMode_ID shows or hides a
 * Modbus address-ranges control bound to P_ScanConfiguration_ID. Init limits the ranges to 1..247
 * and copies the "PrivateDialog" global entry, so that entry must already be set, as
 * ModbusSLAddressTable.Init does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JaldeMex.DtmGuiLibrary;

namespace JaldeMex.Gardera.ModbusCommDTM
{
	public class PageScanRange : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroup1;
		private global::ModbusCommDTM.Controls.dcModbusAddressRanges dcModbus1;

		public PageScanRange()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void Init(string guid)
		{
			// Limits are set before the control's own Init runs.
			dcModbus1.SetMinMax(1, 247);
			this.dcModbus1.Init();
			// if the device is offline, private dialog has to be disabled by default
			int isPrivateDialogEnabled = (int)ToolLib.GlobalDataManager.GetEntry("PrivateDialog");
			if (isPrivateDialogEnabled == 1) dcModbus1.IsPrivateDialogEnabled = true;
			else dcModbus1.IsPrivateDialogEnabled = false;
			dcModbus1.SetTooltipText(global::ModbusCommDTM.LocalizedLiterals.Specifies_the_scan_range);
			dcRadioButtonGroup1.SetTooltipText(global::ModbusCommDTM.LocalizedLiterals.Scan_mode);
		}

		private StatesOverride dcRadioButtonGroup1_OnControlEvent(object sender, EventArgs e)
		{
			// filter for Update event
			DtmEventArg arg = e as DtmEventArg;

			// check for Update event: 
			if ((arg != null) && (arg.IsUpdateValue())) 
			{
				// Only update events change visibility: "0" hides the ranges, "1" shows them, and
				// other values leave them as they are.
				if (arg.Value.Equals("0"))
				{// Automatic
					dcModbus1.Visible = false;
				}
				if (arg.Value.Equals("1"))
				{// Manual
					dcModbus1.Visible = true;
				}
			}
			// Returning null means no state override.
			return null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageScanRange));
			this.dcRadioButtonGroup1 = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
			this.dcModbus1 = new global::ModbusCommDTM.Controls.dcModbusAddressRanges();
			this.SuspendLayout();
			// 
			// dcRadioButtonGroup1
			// 
			resources.ApplyResources(this.dcRadioButtonGroup1, "dcRadioButtonGroup1");
			this.dcRadioButtonGroup1.CustomFilter = null;
			this.dcRadioButtonGroup1.Name = "dcRadioButtonGroup1";
			this.dcRadioButtonGroup1.ParameterId = "P_FlagScanMode_ID";
			this.dcRadioButtonGroup1.OnControlEvent += new JaldeMex.DtmGuiLibrary.DtmControlEventHandler(this.dcRadioButtonGroup1_OnControlEvent);
			// 
			// dcModbus1
			// 
			resources.ApplyResources(this.dcModbus1, "dcModbus1");
			this.dcModbus1.CustomFilter = null;
			this.dcModbus1.IsPrivateDialogEnabled = true;
			this.dcModbus1.Name = "dcModbus1";
			this.dcModbus1.ParameterId = "P_ScanConfiguration_ID";
			// 
			// PageScanRange
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dcModbus1);
			this.Controls.Add(this.dcRadioButtonGroup1);
			this.DoubleBuffered = true;
			this.Name = "PageScanRange";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
