/*
 * Shows and edits the address table of child devices on a Modbus serial-line communication DTM
 * channel, hosted in the standard DTM form. On construction it fetches the DTM, its parameter
 * handler, FDT container, event sink and comm channel from the runtime. It publishes them in
 * ToolLib.GlobalDataManager under a per-instance GUID prefix, then starts a background thread that
 * initializes the embedded PageAddressTable2 with that GUID. Asset messages from the core DTM are
 * forwarded to the table as add, change or remove operations. ApplyChanges writes edited addresses
 * to the channel, and Dispose removes the GUID-prefixed entries.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using AddressTableLib;
using Jigfdt.Fdt100;
using MBSLCOMMDTMLib;
using ModbusCommDTM;
using JaldeMex.DtmGuiLibrary;
using ISFDTTEMPLATE4Lib;

#endregion


namespace JaldeMex.Gardera.ModbusCommDTM
{
	public class ModbusSLAddressTable : JaldeMex.DtmGuiLibrary.StdDtmFormControl
	{
		#region Members

		// references to certain DTM interfaces
		private IModbusSLCommunicationDTM _dtm = null;
		private IMODBUS_SERIALCommChannel _channel = null;
		private IFdtContainer _fdtContainer;
		private IisFdtParameterHandler4 _paraHandler;
		private IDtmEvents _dtmEvents = null;

		/// <summary>
		/// Random per-instance key prefix for the GlobalDataManager entries set in Init;
		/// PageAddressTable2.Init receives it and Dispose removes entries starting with it.
		/// </summary>
		private string _guid;

		/// <summary>
		/// Stays 0 when no DTM was found. It is published unprefixed as "PrivateDialog", where
		/// PageScanRange treats only 1 as enabled.
		/// </summary>
		int _isPrivateDialogEnabled;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private PageAddressTable2 pageAddressTable1;

		public ModbusSLAddressTable() : this(null)
		{
		}

		public ModbusSLAddressTable(JaldeMex.DtmGuiLibrary.IRuntime runtime) : base(runtime)
		{
			InitializeComponent();

			// Init writes label texts and starts the table setup on pageAddressTable1, so it must
			// run after InitializeComponent has created them.
			Init();
		}
			
		#region Initialization

		private void Init()
		{
			_guid = Guid.NewGuid().ToString();

			// 
			// retrieve DTM Interfaces
			//
			RetrieveDtmPointer();

			if (_dtm != null)
			{
				_isPrivateDialogEnabled = _dtm.IsPrivateDialogEnabled();
				
			}

			// initialize global parameters to be used in the GUI
			try
			{
				ToolLib.GlobalDataManager.SetEntry(_guid + "DTM", _dtm);
				ToolLib.GlobalDataManager.SetEntry(_guid + "CommChannel", _channel);
				ToolLib.GlobalDataManager.SetEntry(_guid + "FdtContainer", _fdtContainer);
				ToolLib.GlobalDataManager.SetEntry(_guid + "DataManager", DataManager);
				ToolLib.GlobalDataManager.SetEntry(_guid + "ParaHandler", _paraHandler);
				ToolLib.GlobalDataManager.SetEntry(_guid + "IDtmEvents", _dtmEvents);

				// Flag to skip address range check in scan configuration
				bool bSkipAddressRangeCheck = false;
				ParameterData returnData;
				ErrorItem errorItem;
				string skipAddressRangeCheckString = "";
				// A missing parameter returns a non-null error item and leaves the flag false;
				// only the exact, case-sensitive string "True" turns skipping on.
				errorItem = DataManager.GetParameterData("P_FlagSkipAddressRangeCheck_ID", out returnData);
				if (errorItem == null)
				{
					skipAddressRangeCheckString = returnData.GetControlString();
					if (skipAddressRangeCheckString.Equals("True"))
						bSkipAddressRangeCheck = true;
				}
			
				// These two keys carry no GUID prefix, so the prefix-based removal in Dispose does
				// not clear them.
				ToolLib.GlobalDataManager.SetEntry("PrivateDialog", _isPrivateDialogEnabled);
				ToolLib.GlobalDataManager.SetEntry("SkipAddressRangeCheck", bSkipAddressRangeCheck);

				ISFDTTEMPLATE4Lib.IisFdtBaseDTM baseDtm = _dtm as IisFdtBaseDTM;
				if (baseDtm != null)
				{
					string systemTag = baseDtm.GetSystemTag();
					// For example, a system tag "Dev1" yields the path
					// "Dev1/MODBUS_SERIALCommChannel".
					string channelPath = systemTag + "/MODBUS_SERIALCommChannel";

					ToolLib.GlobalDataManager.SetEntry(_guid + "ChannelPath", channelPath);
					ToolLib.GlobalDataManager.SetEntry(_guid + "Systemtag", systemTag);

				}
				else
				{
					// This lands in the catch below, so a null DTM or one without IisFdtBaseDTM
					// shows a message box and skips the label texts and the address table setup.
					throw new System.InvalidCastException("Pointer to CoreDTM could not be initialized");
				}

				labelDtmSpecificLine.Text = LocalizedLiterals.Specific;
				labelDeviceDescription.Text = LocalizedLiterals.Description;
				labelDeviceNameAndType.Text = LocalizedLiterals.Modbus_SerialLine_CommunicationDTM;

				// The table is initialized on this new thread; exceptions thrown there are not
				// caught by the surrounding catch.
				Thread backgroundThread = new Thread(new ThreadStart(InitAddressTable));
				backgroundThread.Start();

			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}

			
		}

		
		public void InitAddressTable() 
		{
			Thread.Sleep(500);
			// Without a channel the table stays empty.
			if (_channel == null)
				return;
			// The channel's answer is passed to the table as its offline-mode flag, together with
			// the GUID under which the interfaces were published.
			bool offlineMode = _channel.IsAddressTableInitialized();
			pageAddressTable1.Init(_guid, offlineMode, 1);
		}

		#endregion

		#region IisFdt Activex

		// react on ActiveX messages coming from the CoreDTM
		public override void IisFdtActiveX4_ActiveXMessage(object vMessage, object vData)
		{
			base.IisFdtActiveX4_ActiveXMessage (vMessage, vData);
			try
			{
				// vMessage may arrive boxed as uint or int; any other type leaves message at 0.
				long message = 0;


				if (vMessage is uint)
				{
					message = (uint)vMessage;
				}

				if (vMessage is int)
				{
					message = (int)vMessage;
				}
                    
				switch (message)
				{
					// vData is cast to string, so a non-string payload throws
					// InvalidCastException, which is reported through LogMessage.
					case (long) xAssetEvents.accessModified:
                        pageAddressTable1.CoreSync_ChangeEntry((string)vData);
						break;
					case (long) xAssetEvents.accessAdded:
						pageAddressTable1.CoreSync_AddEntry((string)vData);
						break;
					case (long) xAssetEvents.accessDeleted:
						pageAddressTable1.CoreSync_RemoveEntry((string)vData);
						break;

				}
                
			}
			catch(Exception e)
			{
				LogMessage(e.Message);
			}

		}

		#endregion

		#region Retrieve DTM interface

		private void RetrieveDtmPointer()
		{
			// get a pointer to the DTM
			_dtm = RuntimeInterface.GetDtmInterface() as IModbusSLCommunicationDTM;

			// Without a DTM, every other interface field stays null.
			if (_dtm != null)
			{
				// get fdt interface pointer
				_paraHandler = _dtm as IisFdtParameterHandler4;

				// retrieve a pointer to the FDTContainer
				_fdtContainer = _dtm.GetFDTContainer() as IFdtContainer;

				// The event sink is the container itself; if it does not implement IDtmEvents this
				// is null and LogMessage silently drops messages.
				_dtmEvents = _fdtContainer as IDtmEvents;

				_channel = _dtm.GetCommChannel() as IMODBUS_SERIALCommChannel;


			}

		}
		#endregion

		#region Apply Changes
		/// <summary>
		/// Commit any changes.
		/// </summary>
		public override bool ApplyChanges()
		{
			// Address changes are only written when the base apply succeeds; otherwise false is
			// returned and the table keeps its pending changes.
			if (base.ApplyChanges())
			{
				// Keys are device uids and values are ArrayLists with the new address text at [0].
				Hashtable changedEntries = pageAddressTable1.GetChangedEntries();			

				if (changedEntries.Count > 0)
				{

					IDictionaryEnumerator enu = changedEntries.GetEnumerator();

					while (enu.MoveNext())
					{
						string uid = enu.Key.ToString();
						// The text is parsed as ushort, so "17" becomes 17, while non-numeric text
						// or values above 65535 throw out of ApplyChanges before ResetChanges,
						// leaving entries written so far applied.
						uint newAddress = ushort.Parse((string)((ArrayList)enu.Value)[0]);
						_channel.SetChildDeviceAddress(uid, newAddress);
					}
					// Pending changes are cleared only after every entry has been written to the
					// channel.
					pageAddressTable1.ResetChanges();

				}
				return true;
			}
			return false;

		}

		#endregion

		#region LogMessage
		private void LogMessage(string message)
		{

			if (_dtmEvents != null)
			{
				// The fixed string "Systag" is passed as the tag for every message.
				_dtmEvents.OnErrorMessage("Systag", message);
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{

			// Runs whether or not disposing is true, so the global entries are also removed on the
			// finalizer path.
			ToolLib.GlobalDataManager.RemoveEntriesStartingWithId(_guid);

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusSLAddressTable));
            this.pageAddressTable1 = new JaldeMex.Gardera.ModbusCommDTM.PageAddressTable2();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageAddressTable1
            // 
            this.panel3.Controls.Add(this.pageAddressTable1);
            resources.ApplyResources(this.pageAddressTable1, "pageAddressTable1");
            this.pageAddressTable1.Name = "pageAddressTable1";
            // 
            // ModbusSLAddressTable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ModbusSLAddressTable";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
