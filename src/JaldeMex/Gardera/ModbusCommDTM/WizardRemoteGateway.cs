using System;
using JaldeMex.Gardera.ModbusCommDTM;
using JaldeMex.DtmGuiLibrary;
using System.Windows.Forms;
using ToolLib;


namespace JaldeMex.Gardera.ModbusCommDTM
{
	public partial class WizardRemoteGateway : StdDtmFormControl
	{
		private string guid;
		/// <summary>
		/// Needed by the designer
		/// </summary>
		public WizardRemoteGateway()
			: this(null)
		{
		}

		/// <summary>
		/// The parameterless constructor passes a null runtime for the designer.
		/// </summary>
		public WizardRemoteGateway(IRuntime runtime)
			: base(runtime)
		{
			InitializeComponent();
			this.Init();
		}

		private void Init()
		{
			this.ShowBottomPanel(false);
			this.ShowStatusPanel(false);
			this.ShowTopPanel(false);

			this.PreventFromUploadAndCompare = true;

			//Make a unique id for this GuiControl - it will be used for getting our gui control from the global context.
			//The real data will be accessed using dtm.
			guid = System.Guid.NewGuid().ToString();

			this.panelMain.ok.Click += new EventHandler(ok_Click);
			this.panelMain.cancle.Click += new EventHandler(cancle_Click);

			panelMain.Init(this.guid);
		}
		void ok_Click(object sender, EventArgs e)
		{
			ParameterData pd;
			// The scan flag is set to "1" only if the parameter is found. The dialog closes with
			// OK either way, and Cancel leaves the flag untouched.
			ErrorItem ei = this.DataManager.GetParameterData("P_FlagScanMode_ID", out pd);
			if (ei == null)
			{
				pd.SetControlString("1");
			}

			this.CloseGui(DialogResult.OK);
		}

		void cancle_Click(object sender, EventArgs e)
		{
			this.CloseGui(DialogResult.Cancel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes every global entry keyed with this dialog's guid prefix so the entries
				// do not outlive the dialog.
				GlobalDataManager.RemoveEntriesStartingWithId(guid);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
