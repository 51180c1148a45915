namespace ModbusCommDTM
{
	partial class PageProcessChannelValidation
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageProcessChannelValidation));
			this.treeViewDevices = new System.Windows.Forms.TreeView();
			this.groupBoxDevices = new System.Windows.Forms.GroupBox();
			this.groupBoxData = new System.Windows.Forms.GroupBox();
			this.tabControlData = new System.Windows.Forms.TabControl();
			this.tabPageXML = new System.Windows.Forms.TabPage();
			this.textBoxData = new System.Windows.Forms.TextBox();
			this.tabPageXMLTags = new System.Windows.Forms.TabPage();
			this.dataGridViewData = new System.Windows.Forms.DataGridView();
			this.TagAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPageUDB = new System.Windows.Forms.TabPage();
			this.textBoxUDB = new System.Windows.Forms.TextBox();
			this.buttonValidateXML = new System.Windows.Forms.Button();
			this.buttonDownload = new System.Windows.Forms.Button();
			this.buttonValidatebits = new System.Windows.Forms.Button();
			this.buttonValidateUDB = new System.Windows.Forms.Button();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBoxDevices.SuspendLayout();
			this.groupBoxData.SuspendLayout();
			this.tabControlData.SuspendLayout();
			this.tabPageXML.SuspendLayout();
			this.tabPageXMLTags.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).BeginInit();
			this.tabPageUDB.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeViewDevices
			// 
			resources.ApplyResources(this.treeViewDevices, "treeViewDevices");
			this.treeViewDevices.Name = "treeViewDevices";
			this.treeViewDevices.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewDevices_BeforeCollapse);
			this.treeViewDevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDevices_AfterSelect);
			// 
			// groupBoxDevices
			// 
			resources.ApplyResources(this.groupBoxDevices, "groupBoxDevices");
			this.groupBoxDevices.Controls.Add(this.treeViewDevices);
			this.groupBoxDevices.Name = "groupBoxDevices";
			this.groupBoxDevices.TabStop = false;
			// 
			// groupBoxData
			// 
			resources.ApplyResources(this.groupBoxData, "groupBoxData");
			this.groupBoxData.Controls.Add(this.tabControlData);
			this.groupBoxData.Name = "groupBoxData";
			this.groupBoxData.TabStop = false;
			// 
			// tabControlData
			// 
			this.tabControlData.Controls.Add(this.tabPageXML);
			this.tabControlData.Controls.Add(this.tabPageXMLTags);
			this.tabControlData.Controls.Add(this.tabPageUDB);
			resources.ApplyResources(this.tabControlData, "tabControlData");
			this.tabControlData.Name = "tabControlData";
			this.tabControlData.SelectedIndex = 0;
			// 
			// tabPageXML
			// 
			this.tabPageXML.Controls.Add(this.textBoxData);
			resources.ApplyResources(this.tabPageXML, "tabPageXML");
			this.tabPageXML.Name = "tabPageXML";
			this.tabPageXML.UseVisualStyleBackColor = true;
			// 
			// textBoxData
			// 
			this.textBoxData.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBoxData, "textBoxData");
			this.textBoxData.Name = "textBoxData";
			this.textBoxData.ReadOnly = true;
			// 
			// tabPageXMLTags
			// 
			this.tabPageXMLTags.Controls.Add(this.dataGridViewData);
			resources.ApplyResources(this.tabPageXMLTags, "tabPageXMLTags");
			this.tabPageXMLTags.Name = "tabPageXMLTags";
			this.tabPageXMLTags.UseVisualStyleBackColor = true;
			// 
			// dataGridViewData
			// 
			this.dataGridViewData.AllowUserToAddRows = false;
			this.dataGridViewData.AllowUserToDeleteRows = false;
			this.dataGridViewData.AllowUserToResizeColumns = false;
			this.dataGridViewData.AllowUserToResizeRows = false;
			this.dataGridViewData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.TagAttribute,
			this.Value});
			resources.ApplyResources(this.dataGridViewData, "dataGridViewData");
			this.dataGridViewData.MultiSelect = false;
			this.dataGridViewData.Name = "dataGridViewData";
			this.dataGridViewData.RowHeadersVisible = false;
			this.dataGridViewData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewData_CellValueChanged);
			// 
			// TagAttribute
			// 
			this.TagAttribute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.TagAttribute, "TagAttribute");
			this.TagAttribute.Name = "TagAttribute";
			this.TagAttribute.ReadOnly = true;
			this.TagAttribute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Value
			// 
			this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.Value, "Value");
			this.Value.Name = "Value";
			this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tabPageUDB
			// 
			this.tabPageUDB.Controls.Add(this.textBoxUDB);
			resources.ApplyResources(this.tabPageUDB, "tabPageUDB");
			this.tabPageUDB.Name = "tabPageUDB";
			this.tabPageUDB.UseVisualStyleBackColor = true;
			// 
			// textBoxUDB
			// 
			this.textBoxUDB.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.textBoxUDB, "textBoxUDB");
			this.textBoxUDB.Name = "textBoxUDB";
			this.textBoxUDB.ReadOnly = true;
			// 
			// buttonValidateXML
			// 
			resources.ApplyResources(this.buttonValidateXML, "buttonValidateXML");
			this.buttonValidateXML.Name = "buttonValidateXML";
			this.buttonValidateXML.UseVisualStyleBackColor = true;
			this.buttonValidateXML.Click += new System.EventHandler(this.buttonValidate_Click);
			// 
			// buttonDownload
			// 
			resources.ApplyResources(this.buttonDownload, "buttonDownload");
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.UseVisualStyleBackColor = true;
			this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
			// 
			// buttonValidatebits
			// 
			resources.ApplyResources(this.buttonValidatebits, "buttonValidatebits");
			this.buttonValidatebits.Name = "buttonValidatebits";
			this.buttonValidatebits.UseVisualStyleBackColor = true;
			this.buttonValidatebits.Click += new System.EventHandler(this.buttonCheckOffsetBitlenght_Click);
			// 
			// buttonValidateUDB
			// 
			resources.ApplyResources(this.buttonValidateUDB, "buttonValidateUDB");
			this.buttonValidateUDB.Name = "buttonValidateUDB";
			this.buttonValidateUDB.UseVisualStyleBackColor = true;
			this.buttonValidateUDB.Click += new System.EventHandler(this.buttonValidateUDB_Click);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// PageProcessChannelValidation
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonValidateUDB);
			this.Controls.Add(this.buttonValidatebits);
			this.Controls.Add(this.buttonDownload);
			this.Controls.Add(this.buttonValidateXML);
			this.Controls.Add(this.groupBoxData);
			this.Controls.Add(this.groupBoxDevices);
			this.Name = "PageProcessChannelValidation";
			this.groupBoxDevices.ResumeLayout(false);
			this.groupBoxData.ResumeLayout(false);
			this.tabControlData.ResumeLayout(false);
			this.tabPageXML.ResumeLayout(false);
			this.tabPageXML.PerformLayout();
			this.tabPageXMLTags.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).EndInit();
			this.tabPageUDB.ResumeLayout(false);
			this.tabPageUDB.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TreeView treeViewDevices;
		private System.Windows.Forms.GroupBox groupBoxDevices;
		private System.Windows.Forms.GroupBox groupBoxData;
		private System.Windows.Forms.TextBox textBoxData;
		private System.Windows.Forms.TabControl tabControlData;
		private System.Windows.Forms.TabPage tabPageXML;
		private System.Windows.Forms.TabPage tabPageXMLTags;
		private System.Windows.Forms.DataGridView dataGridViewData;
		private System.Windows.Forms.Button buttonValidateXML;
		private System.Windows.Forms.Button buttonDownload;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.Button buttonValidatebits;
		private System.Windows.Forms.DataGridViewTextBoxColumn TagAttribute;
		private System.Windows.Forms.DataGridViewTextBoxColumn Value;
		private System.Windows.Forms.TabPage tabPageUDB;
		private System.Windows.Forms.TextBox textBoxUDB;
		private System.Windows.Forms.Button buttonValidateUDB;
	}
}
