using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using Jigfdt.Fdt100;
using ISFDTTEMPLATE4Lib;
using ToolLib;


namespace ModbusCommDTM
{
	public partial class PageProcessChannelValidation : UserControl
	{
		private MBSLCOMMDTMLib.IModbusSLCommunicationDTM dtm;
		private MBSLCOMMDTMLib.IMODBUS_SERIALCommChannel channel;
		internal bool isTableInitialized;
		private IisFdtParameterHandler4 paraHandler;
		private IDtmEvents dtmEvents;
		private DataManagement manager;
		private string guid;

		private string parentnode;
		private string errormessage;

		/// <summary>
		/// Parallel to attributesChannelOptional: entry i of one array belongs to entry i of the
		/// other, so both must keep the same length and order.
		/// </summary>
		string[] attributesChannel = { "fdt:tag", "fdt:id", "fdt:descriptor", "fdt:dataType", "fdt:signalType", "iecDataType", "frameApplicationTag" };
		bool[] attributesChannelOptional = { false, false, true, false, false, true, true };

		/// <summary>
		/// Parallel to attributesModbusAccessOptional in the same way.
		/// </summary>
		string[] attributesModbusAccess = { "modbusDataTypes", "address", "quantity", "fdt:bitPosition", "fdt:bitLength" };
		bool[] attributesModbusAccessOptional = { false, false, false, true, true };

		private string tabpagename;



		public PageProcessChannelValidation()
		{
			InitializeComponent();

			// Keeps the plain title of the second tab, the attribute grid, so the "*" edit marker
			// can be removed by restoring it.
			tabpagename = tabControlData.TabPages[1].Text;
		}

		/// <summary>
		/// This method initializes the Address Table
		/// </summary>
		/// <param name="aGuid"></param>
		public void Init(string aGuid)
		{
			this.guid = aGuid;
			try
			{
				// Shared objects are looked up under aGuid plus a fixed suffix. Any that are
				// absent stay null.
				this.dtm = GlobalDataManager.GetEntry(aGuid + "DTM") as MBSLCOMMDTMLib.IModbusSLCommunicationDTM;
				this.channel = GlobalDataManager.GetEntry(aGuid + "CommChannel") as MBSLCOMMDTMLib.IMODBUS_SERIALCommChannel;
				this.manager = GlobalDataManager.GetEntry(aGuid + "DataManager") as DataManagement;
				this.paraHandler = GlobalDataManager.GetEntry(aGuid + "ParaHandler") as IisFdtParameterHandler4;
				this.dtmEvents = GlobalDataManager.GetEntry(aGuid + "IDtmEvents") as IDtmEvents;


				// The tree is filled only once per instance. A skipped or failed attempt leaves
				// isTableInitialized false, so a later Init call tries again.
				if (channel != null && !(isTableInitialized))
				{
					bool isinit = channel.IsAddressTableInitialized();
					if (isinit)
					{
						ParameterData pd;
						string xml = "";
						if (manager != null)
						{
							manager.GetParameterData("P_AddressTable_ID", out pd);
							xml = pd.GetControlString();
						}
						XmlDocument document = new XmlDocument();
						document.LoadXml(xml);
						XmlNodeList nl = document.GetElementsByTagName("Device");

						foreach (XmlNode devices in nl)
						{
							string name = null;
							string address = null;
							string systemTag = null;
							XmlNode xmlName = devices.SelectSingleNode("Name");
							XmlNode xmlAddress = devices.SelectSingleNode("Address");
							XmlNode xmlSystemTag = devices.SelectSingleNode("Systemtag");
							if (xmlName != null)
							{
								name = xmlName.InnerText;
							}
							if (xmlAddress != null)
							{
								address = xmlAddress.InnerText;
							}
							if (xmlSystemTag != null)
							{
								systemTag = xmlSystemTag.InnerText;
							}
							// Devices lacking a name, address or system tag are not listed. The
							// system tag becomes the node key, which AfterSelect and the Find
							// calls rely on.
							if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(systemTag))
							{
								treeViewDevices.Nodes.Add(systemTag, name + " " + address);
							}
						}
						this.isTableInitialized = true;
					}
					else
					{
						// The address table tab has to be opened first. The flag stays false, so
						// the list is built on a later call.
						MessageBox.Show("Please click first on tab \"AddressTable\"");
					}
				}

			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// This method formats the XML into a more readable form by putting line breaks and indentations on each tag.
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		private string XMLFormat(string xml)
		{

			StringBuilder sb = new StringBuilder();

			//Format the XML
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);

			//Convert XML to string to use it in the textbox
			string xmlstring = document.InnerXml;

			//Split each element between '<' and put it into seperate line
			string[] rows;
			int countspace = 0;
			rows = xmlstring.Split(Convert.ToChar("<"));
			// Index 0 holds any text before the first '<' and is dropped. A closing tag steps back
			// one level before it is written so it lines up with its opening tag. Declarations,
			// comments and self-closing tags leave the depth unchanged. Example: "<a><b/></a>"
			// becomes "<a>", "  <b/>", "</a>".
			for (var i = 1; i < rows.Length; i++)
			{
				if (rows[i].Substring(0, 1) == "?")
				{
					BuildString(sb, rows[i], countspace);
				}
				else if (rows[i].Substring(0, 1) == "!")
				{
					BuildString(sb, rows[i], countspace);
				}
				else if (rows[i].Substring(0, 1) == "/")
				{
					countspace = countspace - 1;

					BuildString(sb, rows[i], countspace);
				}
				else if (rows[i].Contains("/>"))
				{
					BuildString(sb, rows[i], countspace);
				}
				else
				{
					BuildString(sb, rows[i], countspace);
					countspace = countspace + 1;
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// This method is used to build a string for the right indentation and get a new line for every tag.
		/// </summary>
		/// <param name="sb"></param>
		/// <param name="text"></param>
		/// <param name="countspace"></param>
		/// <returns></returns>
		private StringBuilder BuildString(StringBuilder sb, string text, int countspace)
		{
			// Two spaces per level. Callers swap "\n" for Environment.NewLine because the
			// multiline TextBox only breaks lines on CR LF.
			for (int j = 0; j < countspace; j++)
			{
				sb.Append("  ");
			}
			sb.Append("<");
			sb.Append(text);
			sb.Append("\n");

			return sb;
		}


		/// <summary>
		/// This method gets the XML document as input and adds certain attributes to the datagridview.
		/// Each attribute is being checked whether it exists in the XML document or not by checking if its an optional attribute
		/// in order to put a correct cell color.
		/// </summary>
		/// <param name="xml"></param>
		/// <seealso cref="attributesChannel"></seealso>
		/// <seealso cref="attributesModbusAccess"/>
		private void ReadXMLAddProcessChannelData(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);

			// Only the first FDTChannel and the first ModbusAccessData element are read, and both
			// must be present. Present attributes get grey rows, missing optional ones light grey,
			// and missing required ones red.
			XmlNodeList nl = document.GetElementsByTagName("FDTChannel");
			XmlNode node = nl.Item(0);
			// Section header row: blue background, white text, read-only.
			RowTextColor("<FDTChannel>", Color.FromArgb(49, 106, 197)); //Tag
			dataGridViewData.Rows[dataGridViewData.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;


			int i;
			for (i = 0; i < attributesChannel.Length; i++)
			{
				if (node.Attributes[attributesChannel[i]] != null)
				{
					dataGridViewData.Rows.Add(attributesChannel[i],
											node.Attributes[attributesChannel[i]].Value);
					dataGridViewData.Rows[dataGridViewData.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(225, 225, 225);
				}
				else
				{
					if (attributesChannelOptional[i])
					{
						RowTextColor(attributesChannel[i], Color.FromArgb(192, 192, 192));
					}
					else
					{
						RowTextColor(attributesChannel[i], Color.FromArgb(255, 100, 100));
					}
				}
			}

			nl = document.GetElementsByTagName("ModbusAccessData");
			node = nl.Item(0);
			RowTextColor("<ModbusAccessData>", Color.FromArgb(49, 106, 197)); //Tag
			dataGridViewData.Rows[dataGridViewData.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;

			for (i = 0; i < attributesModbusAccess.Length; i++)
			{
				// Without an attribute collection every attribute counts as missing and is
				// coloured by the same optional rule.
				if (node.Attributes != null)
				{
					if (node.Attributes[attributesModbusAccess[i]] != null)
					{
						dataGridViewData.Rows.Add(attributesModbusAccess[i],
												node.Attributes[attributesModbusAccess[i]].Value);
						dataGridViewData.Rows[dataGridViewData.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(225, 225, 225);
					}
					else
					{
						if (attributesModbusAccessOptional[i])
						{
							RowTextColor(attributesModbusAccess[i], Color.FromArgb(192, 192, 192));
						}
						else
						{
							RowTextColor(attributesModbusAccess[i], Color.FromArgb(255, 100, 100));
						}
					}
				}
				else
				{
					if (attributesModbusAccessOptional[i])
					{
						RowTextColor(attributesModbusAccess[i], Color.FromArgb(192, 192, 192));
					}
					else
					{
						RowTextColor(attributesModbusAccess[i], Color.FromArgb(255, 100, 100));
					}
				}
			}
		}

		private void buttonValidate_Click(object sender, EventArgs e)
		{
			string systemTag;
			int number;
			var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
			foreach (string schema in new[] { "FdtAttributes.xsd", "ProcessChannel.xsd" })
			{
				using (var stream = GetType().Assembly.GetManifestResourceStream("ModbusCommDTM." + schema))
				{
					settings.Schemas.Add(XmlSchema.Read(stream, null));
				}
			}
			ShowValidation(SelectedChannelXml(out systemTag, out number), settings, "The process channel is valid.");
		}

		/// <summary>
		/// Reads xml with settings, gathering the messages through MyValidationEventHandler, and
		/// shows them, or validText when there are none.
		/// </summary>
		private void ShowValidation(string xml, XmlReaderSettings settings, string validText)
		{
			errormessage = null;
			settings.ValidationEventHandler += MyValidationEventHandler;
			try
			{
				using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(xml), settings))
				{
					while (reader.Read())
					{
					}
				}
			}
			catch (XmlException exception)
			{
				errormessage += Environment.NewLine + exception.Message;
			}
			MessageBox.Show(errormessage == null ? validText : errormessage.Trim());
		}

		/// <summary>
		/// The XML of the selected process channel, its device's system tag and its number.
		/// </summary>
		private string SelectedChannelXml(out string systemTag, out int number)
		{
			systemTag = treeViewDevices.SelectedNode.Parent.Name;
			number = Convert.ToInt32(treeViewDevices.SelectedNode.Text.Substring(("Process Channel").Length + (" ").Length));
			return channel.GetChannelData(systemTag, number);
		}


		/// <summary>
		/// This method is used to appand all the error messages for later validation.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void MyValidationEventHandler(object sender, ValidationEventArgs args)
		{
			// errormessage starts as null, so the first message also begins with a line break. Two
			// messages A and B give newline, A, newline, B.
			errormessage += Environment.NewLine + args.Message;
		}


    private void buttonCheckOffsetBitlenght_Click(object sender, EventArgs e)
		{
			string systemTag;
			int number;
			XmlDocument document = new XmlDocument();
			document.LoadXml(SelectedChannelXml(out systemTag, out number));
			XmlElement access = (XmlElement)document.GetElementsByTagName("ModbusAccessData").Item(0);
			// Each register holds 16 bits; without fdt:bitLength the channel spans all of them.
			XmlAttribute position = access.Attributes["fdt:bitPosition"];
			XmlAttribute length = access.Attributes["fdt:bitLength"];
			int bits, offset, bitLength;
			try
			{
				bits = 16 * Convert.ToInt32(access.GetAttribute("quantity"));
				offset = position == null ? 0 : Convert.ToInt32(position.Value);
				bitLength = length == null ? bits - offset : Convert.ToInt32(length.Value);
			}
			catch (Exception exception) when (exception is FormatException || exception is OverflowException)
			{
				MessageBox.Show("Quantity, bit position and bit length must be whole numbers.");
				return;
			}
			if (offset + bitLength <= bits)
			{
				MessageBox.Show(String.Format("Bit position {0} and bit length {1} fit into the {2} bits of the registers.", offset, bitLength, bits));
			}
			else
			{
				MessageBox.Show(String.Format("Bit position {0} plus bit length {1} exceed the {2} bits of the registers.", offset, bitLength, bits));
			}
		}



		private void buttonDownload_Click(object sender, EventArgs e)
		{
			string systemTag;
			int number;
			XmlDocument document = new XmlDocument();
			document.LoadXml(SelectedChannelXml(out systemTag, out number));
			XmlElement element = null;
			// The grid lists the FDTChannel attributes below the "<FDTChannel>" row and the
			// ModbusAccessData ones below "<ModbusAccessData>"; an emptied value removes the
			// attribute.
			foreach (DataGridViewRow row in dataGridViewData.Rows)
			{
				string name = Convert.ToString(row.Cells[0].Value);
				string value = Convert.ToString(row.Cells[1].Value);
				if (name.StartsWith("<"))
				{
					element = (XmlElement)document.GetElementsByTagName(name.Trim('<', '>')).Item(0);
				}
				else if (value.Length == 0)
				{
					element.RemoveAttribute(name);
				}
				else if (name.Contains(":"))
				{
					string[] parts = name.Split(':');
					element.SetAttribute(parts[1], element.GetNamespaceOfPrefix(parts[0]), value);
				}
				else
				{
					element.SetAttribute(name, value);
				}
			}
			channel.SetChannelData(systemTag, number, document.OuterXml);
			ClearData();
			textBoxData.Text = XMLFormat(document.OuterXml).Replace("\n", Environment.NewLine);
			ReadXMLAddProcessChannelData(document.OuterXml);
			tabControlData.TabPages[1].Text = tabpagename;
		}

		/// <summary>
		/// Mark the tag page as edited when cell content is changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex -1 is the column header row, so only changes to data rows mark the tab as
			// edited.
			if ((e.RowIndex) > -1)
			{
				tabControlData.TabPages[1].Text = tabpagename + "*";
			}
		}

		private void buttonValidateUDB_Click(object sender, EventArgs e)
		{
			var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
			settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema | XmlSchemaValidationFlags.ProcessSchemaLocation;
			ShowValidation(channel.GetParameter(parentnode), settings, "The device parameters are valid.");
		}


		/// <summary>
		/// This method adds missing attributes or XML tags to the datagridview. This method is called when an
		/// attribute is unreachable by the application.
		/// </summary>
		/// <param name="text">The text to be added to the datagridview.</param>
		/// <param name="color">The color of the cell.</param>
		private void RowTextColor(string text, Color color)
		{
			dataGridViewData.Rows.Add(text, string.Empty);
			dataGridViewData.Rows[dataGridViewData.Rows.Count - 1].DefaultCellStyle.BackColor = color;
			dataGridViewData.Rows[dataGridViewData.Rows.Count - 1].ReadOnly = true;
		}

		/// <summary>
		/// This method disables button functionallity
		/// </summary>
		/// <param name="status">Boolean value to disable and enable button.</param>
		private void ActivateButtons(bool status)
		{
			// These buttons are enabled only while a process channel node is selected.
			this.buttonValidatebits.Enabled = status;
			this.buttonDownload.Enabled = status;
			this.buttonValidateXML.Enabled = status;
			this.buttonValidateUDB.Enabled = status;
		}

		/// <summary>
		/// This method when collapsing a process channel node after a device node is selected
		/// cancels the event before the node collapse, selects the device node, and collapses it afterwards
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void treeViewDevices_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			if (treeViewDevices.SelectedNode.Parent == e.Node)
			{
				// Selecting the device runs AfterSelect, which rebuilds and expands its channel
				// nodes, so the device has to be collapsed again afterwards.
				treeViewDevices.SelectedNode = e.Node;
				// The nested Collapse raises BeforeCollapse again, but the selected node is then
				// the device itself, so this branch is not entered a second time.
				e.Node.Collapse();
			}
		}

		/// <summary>
		/// This method clears the data grid and textbox
		/// </summary>
		private void ClearData()
		{
			// textBoxUDB is left as is, because it shows the device rather than the channel.
			dataGridViewData.Rows.Clear();
			textBoxData.Clear();
		}

		/// <summary>
		/// This method when announcing changes in the options of the treeView,
		/// loads the content of the selected item in the content boxes
		/// </summary>
		/// <param name="sender"> Sender whose changes are announcing</param>
		/// <param name="e"></param>
		private void treeViewDevices_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Drops the edit marker, since the grid is rebuilt or cleared below for the new
			// selection.
			tabControlData.TabPages[1].Text = tabpagename;

			//treeViewDevices selected node has no parent (must be a device node)
			if (treeViewDevices.SelectedNode.Parent == null)
			{
				ActivateButtons(false);
				ClearData();
				// Channel nodes are rebuilt on every selection and numbered from 1 up to the
				// channel count. With zero channels the device has no children.
				treeViewDevices.SelectedNode.Nodes.Clear();
				string xml = channel.GetParameter(treeViewDevices.SelectedNode.Name);
				textBoxUDB.Text = XMLFormat(xml).Replace("\n", Environment.NewLine);
				int channelCount = channel.GetChannels(treeViewDevices.SelectedNode.Name);
				for (int i = 1; i <= channelCount; i++)
				{
					treeViewDevices.SelectedNode.Nodes.Add("Process Channel " + i);
				}
				parentnode = treeViewDevices.SelectedNode.Name;
				treeViewDevices.SelectedNode.Expand();
			}
			else //selected node has a parent (process channel node)
			{
				ActivateButtons(true);
				// parentnode records which device's parameter XML is in the UDB tab, so moving
				// between channels of one device does not reload it.
				if (treeViewDevices.SelectedNode.Parent.Name != parentnode)
				{
					string xml = channel.GetParameter(treeViewDevices.SelectedNode.Parent.Name);
					textBoxUDB.Text = XMLFormat(xml).Replace("\n", Environment.NewLine);
					parentnode = treeViewDevices.SelectedNode.Parent.Name;
				}

				// The channel number is read back from the node label by skipping "Process Channel
				// " (16 characters): "Process Channel 12" gives 12. The labels built in the device
				// branch must keep this exact prefix.
				string channelXml = channel.GetChannelData(treeViewDevices.SelectedNode.Parent.Name, Convert.ToInt32(treeViewDevices.SelectedNode.Text.Substring(("Process Channel").Length + (" ").Length)));
				ClearData();
				textBoxData.Text = XMLFormat(channelXml).Replace("\n", Environment.NewLine);
				ReadXMLAddProcessChannelData(channelXml);
			}
		}



		/// <summary>
		/// Method to gain the attributes of device node by its systemtag
		/// </summary>
		/// <param name="systemTag">Systemtag to be searched in XML Node</param>
		/// <returns>The XMLNode of the given systemtag</returns>
		private XmlNode GetNodeBySystemtag(string systemTag)
		{
			ParameterData pd;
			// The address table is loaded again on each call. The first device whose Systemtag
			// matches is returned, and null means no match.
			manager.GetParameterData("P_AddressTable_ID", out pd);
			string xml = pd.GetControlString();
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			foreach (XmlNode device in document.SelectNodes("/DeviceList/Device"))
			{
				foreach (XmlNode tag in device.SelectNodes("Systemtag"))
				{
					if (tag.InnerText == systemTag)
					{
						return device;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Method to add new Entry to the TreeView based on the given Systemtag
		/// </summary>
		/// <param name="systemTag">Systemtag to be searched in XML Node</param>
		internal void AddEntry(string systemTag)
		{
			XmlNode node = GetNodeBySystemtag(systemTag);
			if (node != null)
			{
				// The device element must have Address, Name and Vendor children. The label is
				// built the same way as in Init.
				string address = node["Address"].InnerText;
				string name = node["Name"].InnerText;
				string vendor = node["Vendor"].InnerText;
				treeViewDevices.Nodes.Add(systemTag, name + " " + address);
			}
		}
		/// <summary>
		/// Method to remove a Entry from the TreeView based on the given Systemtag
		/// </summary>
		/// <param name="systemTag">Systemtag to be searched in XML Node</param>
		internal void RemoveEntry(string systemTag)
		{
			// Only top-level device nodes are searched, and the tag must already be in the tree.
			TreeNode[] tn = treeViewDevices.Nodes.Find(systemTag, false);
			treeViewDevices.Nodes.Remove(tn[0]);
			// Once the last device is gone nothing can be selected, so the buttons are disabled
			// and all panes are emptied.
			if (treeViewDevices.Nodes.Count == 0)
			{
				ActivateButtons(false);
				ClearData();
				textBoxUDB.Clear();
			}
		}
		/// <summary>
		/// Method to change TreeView Entry based on the given Systemtag
		/// </summary>
		/// <param name="systemTag">Systemtag to be searched in XML Node</param>
		internal void ChangeEntry(string systemTag)
		{
			XmlNode node = GetNodeBySystemtag(systemTag);
			if (node != null)
			{
				string address = node["Address"].InnerText;
				string name = node["Name"].InnerText;
				string vendor = node["Vendor"].InnerText;
				TreeNode[] tn = treeViewDevices.Nodes.Find(systemTag, false);
				tn[0].Text = name + " " + address;

				// With nothing selected there is no shown device data to reload.
				if (treeViewDevices.SelectedNode == null)
					return;
				if (treeViewDevices.SelectedNode.Parent == null)
				{

					if (treeViewDevices.SelectedNode.Name == systemTag)
					{
						// parentnode is reset first and set again once the relabelled device's
						// parameter XML has been reloaded.
						parentnode = string.Empty;

						ActivateButtons(false);
						ClearData();
						textBoxUDB.Clear();
						string xml = channel.GetParameter(treeViewDevices.SelectedNode.Name);
						textBoxUDB.Text = XMLFormat(xml).Replace("\n", Environment.NewLine);
						parentnode = treeViewDevices.SelectedNode.Name;
					}

				}
				else if (treeViewDevices.SelectedNode.Parent != null)
				{
					if (treeViewDevices.SelectedNode.Parent.Name == systemTag)
					{
						parentnode = string.Empty;
						ActivateButtons(true);
						ClearData();
						textBoxUDB.Clear();

						string xml = channel.GetParameter(treeViewDevices.SelectedNode.Parent.Name);

						textBoxUDB.Text = XMLFormat(xml).Replace("\n", Environment.NewLine);
						parentnode = treeViewDevices.SelectedNode.Parent.Name;
						// Same 16-character offset as in AfterSelect.
						string channelXml = channel.GetChannelData(treeViewDevices.SelectedNode.Parent.Name, Convert.ToInt32(treeViewDevices.SelectedNode.Text.Substring(("Process Channel").Length + (" ").Length)));
						textBoxData.Text = XMLFormat(channelXml).Replace("\n", Environment.NewLine);
						ReadXMLAddProcessChannelData(channelXml);
					}
				}
			}
		}
	}
}
