/*
 * A settings tab that loads four stored values into three drop-down lists and a check box, then
 * writes them back when OnApply runs. The constructor lists the installed applications, fills each
 * list through a helper, and selects the stored value. A change to any control hands OnApply to
 * CAE, so nothing is saved until the host raises its apply event. UpdateConfig adds the stored
 * home page to the label's original text, and the button opens a Control Panel item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Calbelia.Pen.Utils;
using Calbelia.Pen.ApplicationHandlers;
using System.Resources;
using Calbelia.Pen.LAPCP;


namespace CPTabs
{
	public class Export : ThemedUserCtrl
	{
		/// <summary>
		/// Application ids offered in both application lists: the detected ones first, with Default
		/// always last.
		/// </summary>
		private uint[]							Apps;
		/// <summary>
		/// Values passed to the resolution list helper; a stored value is selected from these.
		/// </summary>
		private uint[]							Quality = {72,150,300,0};
		/// <summary>
		/// The label's designer text, kept so that UpdateConfig always appends to the base text
		/// rather than to an earlier result.
		/// </summary>
		private string							sConfig;
		/// <summary>
		/// Null until the host assigns it; while null, control changes register nothing for apply.
		/// </summary>
		public CtrlApplyEvent					CAE;
		private System.Windows.Forms.Label lblTDuse;
		private System.Windows.Forms.Label lblCEuse;
		private System.Windows.Forms.Button cmdConfig;
		private System.Windows.Forms.Label lblConfig;
		private System.Windows.Forms.ComboBox cmbResolution;
		private System.Windows.Forms.Label lblResol;
		private System.Windows.Forms.Label lblTip;
		private System.Windows.Forms.ComboBox cmbTDuse;
		private System.Windows.Forms.ComboBox cmbCEuse;
		private Calbelia.Pen.Utils.LApplicationHelper cmbCEHelper;
		private Calbelia.Pen.Utils.LApplicationHelper cmbTDHelper;
		private Calbelia.Pen.Utils.LQualityHelper cmbResHelper;
		private CheckBox ckbNoAdv;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Export()
		{
			LResManager.SetCurrentCulture();
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must be read before any UpdateConfig call changes lblConfig.Text.
			sConfig = lblConfig.Text;
			// Introspection runs before the application list is read, so the list below reflects
			// it.
			LApplicationHandlers.ExecuteIntrospection();
			StringDictionary apps = LApplicationHandlers.GetApplicationList;
			// Starts at 1 to reserve the Default slot. With both applications present the array
			// has length 3 (IExplorer, MS_Word, Default); with neither it holds only Default.
			int i = 1;
			if(apps.ContainsKey(ExportConst.ApplicationEnum.IExplorer.ToString()))
				i++;
			if(apps.ContainsKey(ExportConst.ApplicationEnum.MS_Word.ToString()))
				i++;
			Apps = new uint[i];
			i = 0;
			if(apps.ContainsKey(ExportConst.ApplicationEnum.IExplorer.ToString()))
				Apps[i++] = (uint)ExportConst.ApplicationEnum.IExplorer;
			if(apps.ContainsKey(ExportConst.ApplicationEnum.MS_Word.ToString()))
				Apps[i++] = (uint)ExportConst.ApplicationEnum.MS_Word;
			Apps[i] = (uint)ExportConst.ApplicationEnum.Default;
			
			// One RegValue is reused for every read below, and each GET fills dw before it is
			// used.
			LRegManager.RegValue rv = new LRegManager.RegValue();
			rv.dw = 0;
			rv.sz = "";
			// Create and Init Helper instance for cmbCE and set machine state value
			cmbCEHelper = new LApplicationHelper(ref cmbCEuse);
			cmbCEHelper.Fill(Apps);
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_DOUBLE_CLICK, LRegManager.RegOpEnum.GET, ref rv);
			// CAE is still null here, so selection events raised while loading stored values do
			// not register OnApply.
			cmbCEHelper.SetSelectedValue((uint)rv.dw);

			cmbTDHelper = new LApplicationHelper(ref cmbTDuse);
			cmbTDHelper.Fill(Apps);
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_TRIPLE_CLICK, LRegManager.RegOpEnum.GET, ref rv);
			cmbTDHelper.SetSelectedValue((uint)rv.dw);
			cmbResHelper = new LQualityHelper(ref cmbResolution);
			cmbResHelper.Fill(Quality);
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_RESOLUTION, LRegManager.RegOpEnum.GET, ref rv);
			cmbResHelper.SetSelectedValue((uint)rv.dw);


			LRegManager.GetSetValue(LRegManager.RegEnum.REG_USE_ADVANCED_COPY, LRegManager.RegOpEnum.GET, ref rv);
			// Inverted mapping: stored 0 checks the box. OnApply writes 0 when checked and 1
			// otherwise, so a stored value of 2 comes back as 1.
			ckbNoAdv.Checked = (rv.dw == 0);
		}
		public void UpdateConfig()
		{
			LRegManager.RegValue rv = new LRegManager.RegValue();
			rv.dw = 0;
			rv.sz = "";
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_HOME_PAGE, LRegManager.RegOpEnum.GET, ref rv);
			// Example: base text "Home:" with stored page "x" gives "Home: x"; the label is
			// assigned only when the text differs.
			string szConfig = sConfig + " " + rv.sz;
			if(szConfig != lblConfig.Text)
				lblConfig.Text = szConfig;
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Export));
			this.lblTDuse = new System.Windows.Forms.Label();
			this.lblCEuse = new System.Windows.Forms.Label();
			this.cmbTDuse = new System.Windows.Forms.ComboBox();
			this.cmbCEuse = new System.Windows.Forms.ComboBox();
			this.cmdConfig = new System.Windows.Forms.Button();
			this.lblConfig = new System.Windows.Forms.Label();
			this.cmbResolution = new System.Windows.Forms.ComboBox();
			this.lblResol = new System.Windows.Forms.Label();
			this.lblTip = new System.Windows.Forms.Label();
			this.ckbNoAdv = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblTDuse
			// 
			this.lblTDuse.AccessibleDescription = ((string)(resources.GetObject("lblTDuse.AccessibleDescription")));
			this.lblTDuse.AccessibleName = ((string)(resources.GetObject("lblTDuse.AccessibleName")));
			this.lblTDuse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTDuse.Anchor")));
			this.lblTDuse.AutoSize = ((bool)(resources.GetObject("lblTDuse.AutoSize")));
			this.lblTDuse.BackColor = System.Drawing.Color.Transparent;
			this.lblTDuse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTDuse.Dock")));
			this.lblTDuse.Enabled = ((bool)(resources.GetObject("lblTDuse.Enabled")));
			this.lblTDuse.Font = ((System.Drawing.Font)(resources.GetObject("lblTDuse.Font")));
			this.lblTDuse.Image = ((System.Drawing.Image)(resources.GetObject("lblTDuse.Image")));
			this.lblTDuse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTDuse.ImageAlign")));
			this.lblTDuse.ImageIndex = ((int)(resources.GetObject("lblTDuse.ImageIndex")));
			this.lblTDuse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTDuse.ImeMode")));
			this.lblTDuse.Location = ((System.Drawing.Point)(resources.GetObject("lblTDuse.Location")));
			this.lblTDuse.Name = "lblTDuse";
			this.lblTDuse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTDuse.RightToLeft")));
			this.lblTDuse.Size = ((System.Drawing.Size)(resources.GetObject("lblTDuse.Size")));
			this.lblTDuse.TabIndex = ((int)(resources.GetObject("lblTDuse.TabIndex")));
			this.lblTDuse.Text = resources.GetString("lblTDuse.Text");
			this.lblTDuse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTDuse.TextAlign")));
			this.lblTDuse.Visible = ((bool)(resources.GetObject("lblTDuse.Visible")));
			// 
			// lblCEuse
			// 
			this.lblCEuse.AccessibleDescription = ((string)(resources.GetObject("lblCEuse.AccessibleDescription")));
			this.lblCEuse.AccessibleName = ((string)(resources.GetObject("lblCEuse.AccessibleName")));
			this.lblCEuse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCEuse.Anchor")));
			this.lblCEuse.AutoSize = ((bool)(resources.GetObject("lblCEuse.AutoSize")));
			this.lblCEuse.BackColor = System.Drawing.Color.Transparent;
			this.lblCEuse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCEuse.Dock")));
			this.lblCEuse.Enabled = ((bool)(resources.GetObject("lblCEuse.Enabled")));
			this.lblCEuse.Font = ((System.Drawing.Font)(resources.GetObject("lblCEuse.Font")));
			this.lblCEuse.Image = ((System.Drawing.Image)(resources.GetObject("lblCEuse.Image")));
			this.lblCEuse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCEuse.ImageAlign")));
			this.lblCEuse.ImageIndex = ((int)(resources.GetObject("lblCEuse.ImageIndex")));
			this.lblCEuse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCEuse.ImeMode")));
			this.lblCEuse.Location = ((System.Drawing.Point)(resources.GetObject("lblCEuse.Location")));
			this.lblCEuse.Name = "lblCEuse";
			this.lblCEuse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCEuse.RightToLeft")));
			this.lblCEuse.Size = ((System.Drawing.Size)(resources.GetObject("lblCEuse.Size")));
			this.lblCEuse.TabIndex = ((int)(resources.GetObject("lblCEuse.TabIndex")));
			this.lblCEuse.Text = resources.GetString("lblCEuse.Text");
			this.lblCEuse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCEuse.TextAlign")));
			this.lblCEuse.Visible = ((bool)(resources.GetObject("lblCEuse.Visible")));
			// 
			// cmbTDuse
			// 
			this.cmbTDuse.AccessibleDescription = ((string)(resources.GetObject("cmbTDuse.AccessibleDescription")));
			this.cmbTDuse.AccessibleName = ((string)(resources.GetObject("cmbTDuse.AccessibleName")));
			this.cmbTDuse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbTDuse.Anchor")));
			this.cmbTDuse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbTDuse.BackgroundImage")));
			this.cmbTDuse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbTDuse.Dock")));
			this.cmbTDuse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTDuse.Enabled = ((bool)(resources.GetObject("cmbTDuse.Enabled")));
			this.cmbTDuse.Font = ((System.Drawing.Font)(resources.GetObject("cmbTDuse.Font")));
			this.cmbTDuse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbTDuse.ImeMode")));
			this.cmbTDuse.IntegralHeight = ((bool)(resources.GetObject("cmbTDuse.IntegralHeight")));
			this.cmbTDuse.ItemHeight = ((int)(resources.GetObject("cmbTDuse.ItemHeight")));
			this.cmbTDuse.Location = ((System.Drawing.Point)(resources.GetObject("cmbTDuse.Location")));
			this.cmbTDuse.MaxDropDownItems = ((int)(resources.GetObject("cmbTDuse.MaxDropDownItems")));
			this.cmbTDuse.MaxLength = ((int)(resources.GetObject("cmbTDuse.MaxLength")));
			this.cmbTDuse.Name = "cmbTDuse";
			this.cmbTDuse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbTDuse.RightToLeft")));
			this.cmbTDuse.Size = ((System.Drawing.Size)(resources.GetObject("cmbTDuse.Size")));
			this.cmbTDuse.TabIndex = ((int)(resources.GetObject("cmbTDuse.TabIndex")));
			this.cmbTDuse.Text = resources.GetString("cmbTDuse.Text");
			this.cmbTDuse.Visible = ((bool)(resources.GetObject("cmbTDuse.Visible")));
			this.cmbTDuse.SelectedIndexChanged += new System.EventHandler(this.cmbTDuse_SelectedIndexChanged);
			// 
			// cmbCEuse
			// 
			this.cmbCEuse.AccessibleDescription = ((string)(resources.GetObject("cmbCEuse.AccessibleDescription")));
			this.cmbCEuse.AccessibleName = ((string)(resources.GetObject("cmbCEuse.AccessibleName")));
			this.cmbCEuse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbCEuse.Anchor")));
			this.cmbCEuse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbCEuse.BackgroundImage")));
			this.cmbCEuse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbCEuse.Dock")));
			this.cmbCEuse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCEuse.Enabled = ((bool)(resources.GetObject("cmbCEuse.Enabled")));
			this.cmbCEuse.Font = ((System.Drawing.Font)(resources.GetObject("cmbCEuse.Font")));
			this.cmbCEuse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbCEuse.ImeMode")));
			this.cmbCEuse.IntegralHeight = ((bool)(resources.GetObject("cmbCEuse.IntegralHeight")));
			this.cmbCEuse.ItemHeight = ((int)(resources.GetObject("cmbCEuse.ItemHeight")));
			this.cmbCEuse.Location = ((System.Drawing.Point)(resources.GetObject("cmbCEuse.Location")));
			this.cmbCEuse.MaxDropDownItems = ((int)(resources.GetObject("cmbCEuse.MaxDropDownItems")));
			this.cmbCEuse.MaxLength = ((int)(resources.GetObject("cmbCEuse.MaxLength")));
			this.cmbCEuse.Name = "cmbCEuse";
			this.cmbCEuse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbCEuse.RightToLeft")));
			this.cmbCEuse.Size = ((System.Drawing.Size)(resources.GetObject("cmbCEuse.Size")));
			this.cmbCEuse.TabIndex = ((int)(resources.GetObject("cmbCEuse.TabIndex")));
			this.cmbCEuse.Text = resources.GetString("cmbCEuse.Text");
			this.cmbCEuse.Visible = ((bool)(resources.GetObject("cmbCEuse.Visible")));
			this.cmbCEuse.SelectedIndexChanged += new System.EventHandler(this.cmbCEuse_SelectedIndexChanged);
			// 
			// cmdConfig
			// 
			this.cmdConfig.AccessibleDescription = ((string)(resources.GetObject("cmdConfig.AccessibleDescription")));
			this.cmdConfig.AccessibleName = ((string)(resources.GetObject("cmdConfig.AccessibleName")));
			this.cmdConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdConfig.Anchor")));
			this.cmdConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdConfig.BackgroundImage")));
			this.cmdConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdConfig.Dock")));
			this.cmdConfig.Enabled = ((bool)(resources.GetObject("cmdConfig.Enabled")));
			this.cmdConfig.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdConfig.FlatStyle")));
			this.cmdConfig.Font = ((System.Drawing.Font)(resources.GetObject("cmdConfig.Font")));
			this.cmdConfig.Image = ((System.Drawing.Image)(resources.GetObject("cmdConfig.Image")));
			this.cmdConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdConfig.ImageAlign")));
			this.cmdConfig.ImageIndex = ((int)(resources.GetObject("cmdConfig.ImageIndex")));
			this.cmdConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdConfig.ImeMode")));
			this.cmdConfig.Location = ((System.Drawing.Point)(resources.GetObject("cmdConfig.Location")));
			this.cmdConfig.Name = "cmdConfig";
			this.cmdConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdConfig.RightToLeft")));
			this.cmdConfig.Size = ((System.Drawing.Size)(resources.GetObject("cmdConfig.Size")));
			this.cmdConfig.TabIndex = ((int)(resources.GetObject("cmdConfig.TabIndex")));
			this.cmdConfig.Text = resources.GetString("cmdConfig.Text");
			this.cmdConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdConfig.TextAlign")));
			this.cmdConfig.Visible = ((bool)(resources.GetObject("cmdConfig.Visible")));
			this.cmdConfig.Click += new System.EventHandler(this.cmdConfig_Click);
			// 
			// lblConfig
			// 
			this.lblConfig.AccessibleDescription = ((string)(resources.GetObject("lblConfig.AccessibleDescription")));
			this.lblConfig.AccessibleName = ((string)(resources.GetObject("lblConfig.AccessibleName")));
			this.lblConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConfig.Anchor")));
			this.lblConfig.AutoSize = ((bool)(resources.GetObject("lblConfig.AutoSize")));
			this.lblConfig.BackColor = System.Drawing.Color.Transparent;
			this.lblConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConfig.Dock")));
			this.lblConfig.Enabled = ((bool)(resources.GetObject("lblConfig.Enabled")));
			this.lblConfig.Font = ((System.Drawing.Font)(resources.GetObject("lblConfig.Font")));
			this.lblConfig.Image = ((System.Drawing.Image)(resources.GetObject("lblConfig.Image")));
			this.lblConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConfig.ImageAlign")));
			this.lblConfig.ImageIndex = ((int)(resources.GetObject("lblConfig.ImageIndex")));
			this.lblConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConfig.ImeMode")));
			this.lblConfig.Location = ((System.Drawing.Point)(resources.GetObject("lblConfig.Location")));
			this.lblConfig.Name = "lblConfig";
			this.lblConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConfig.RightToLeft")));
			this.lblConfig.Size = ((System.Drawing.Size)(resources.GetObject("lblConfig.Size")));
			this.lblConfig.TabIndex = ((int)(resources.GetObject("lblConfig.TabIndex")));
			this.lblConfig.Text = resources.GetString("lblConfig.Text");
			this.lblConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConfig.TextAlign")));
			this.lblConfig.Visible = ((bool)(resources.GetObject("lblConfig.Visible")));
			// 
			// cmbResolution
			// 
			this.cmbResolution.AccessibleDescription = ((string)(resources.GetObject("cmbResolution.AccessibleDescription")));
			this.cmbResolution.AccessibleName = ((string)(resources.GetObject("cmbResolution.AccessibleName")));
			this.cmbResolution.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbResolution.Anchor")));
			this.cmbResolution.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbResolution.BackgroundImage")));
			this.cmbResolution.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbResolution.Dock")));
			this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResolution.Enabled = ((bool)(resources.GetObject("cmbResolution.Enabled")));
			this.cmbResolution.Font = ((System.Drawing.Font)(resources.GetObject("cmbResolution.Font")));
			this.cmbResolution.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbResolution.ImeMode")));
			this.cmbResolution.IntegralHeight = ((bool)(resources.GetObject("cmbResolution.IntegralHeight")));
			this.cmbResolution.ItemHeight = ((int)(resources.GetObject("cmbResolution.ItemHeight")));
			this.cmbResolution.Location = ((System.Drawing.Point)(resources.GetObject("cmbResolution.Location")));
			this.cmbResolution.MaxDropDownItems = ((int)(resources.GetObject("cmbResolution.MaxDropDownItems")));
			this.cmbResolution.MaxLength = ((int)(resources.GetObject("cmbResolution.MaxLength")));
			this.cmbResolution.Name = "cmbResolution";
			this.cmbResolution.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbResolution.RightToLeft")));
			this.cmbResolution.Size = ((System.Drawing.Size)(resources.GetObject("cmbResolution.Size")));
			this.cmbResolution.TabIndex = ((int)(resources.GetObject("cmbResolution.TabIndex")));
			this.cmbResolution.Text = resources.GetString("cmbResolution.Text");
			this.cmbResolution.Visible = ((bool)(resources.GetObject("cmbResolution.Visible")));
			this.cmbResolution.SelectedIndexChanged += new System.EventHandler(this.cmbResolution_SelectedIndexChanged);
			// 
			// lblResol
			// 
			this.lblResol.AccessibleDescription = ((string)(resources.GetObject("lblResol.AccessibleDescription")));
			this.lblResol.AccessibleName = ((string)(resources.GetObject("lblResol.AccessibleName")));
			this.lblResol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResol.Anchor")));
			this.lblResol.AutoSize = ((bool)(resources.GetObject("lblResol.AutoSize")));
			this.lblResol.BackColor = System.Drawing.Color.Transparent;
			this.lblResol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResol.Dock")));
			this.lblResol.Enabled = ((bool)(resources.GetObject("lblResol.Enabled")));
			this.lblResol.Font = ((System.Drawing.Font)(resources.GetObject("lblResol.Font")));
			this.lblResol.Image = ((System.Drawing.Image)(resources.GetObject("lblResol.Image")));
			this.lblResol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResol.ImageAlign")));
			this.lblResol.ImageIndex = ((int)(resources.GetObject("lblResol.ImageIndex")));
			this.lblResol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResol.ImeMode")));
			this.lblResol.Location = ((System.Drawing.Point)(resources.GetObject("lblResol.Location")));
			this.lblResol.Name = "lblResol";
			this.lblResol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResol.RightToLeft")));
			this.lblResol.Size = ((System.Drawing.Size)(resources.GetObject("lblResol.Size")));
			this.lblResol.TabIndex = ((int)(resources.GetObject("lblResol.TabIndex")));
			this.lblResol.Text = resources.GetString("lblResol.Text");
			this.lblResol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResol.TextAlign")));
			this.lblResol.Visible = ((bool)(resources.GetObject("lblResol.Visible")));
			// 
			// lblTip
			// 
			this.lblTip.AccessibleDescription = ((string)(resources.GetObject("lblTip.AccessibleDescription")));
			this.lblTip.AccessibleName = ((string)(resources.GetObject("lblTip.AccessibleName")));
			this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTip.Anchor")));
			this.lblTip.AutoSize = ((bool)(resources.GetObject("lblTip.AutoSize")));
			this.lblTip.BackColor = System.Drawing.Color.Transparent;
			this.lblTip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTip.Dock")));
			this.lblTip.Enabled = ((bool)(resources.GetObject("lblTip.Enabled")));
			this.lblTip.Font = ((System.Drawing.Font)(resources.GetObject("lblTip.Font")));
			this.lblTip.Image = ((System.Drawing.Image)(resources.GetObject("lblTip.Image")));
			this.lblTip.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTip.ImageAlign")));
			this.lblTip.ImageIndex = ((int)(resources.GetObject("lblTip.ImageIndex")));
			this.lblTip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTip.ImeMode")));
			this.lblTip.Location = ((System.Drawing.Point)(resources.GetObject("lblTip.Location")));
			this.lblTip.Name = "lblTip";
			this.lblTip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTip.RightToLeft")));
			this.lblTip.Size = ((System.Drawing.Size)(resources.GetObject("lblTip.Size")));
			this.lblTip.TabIndex = ((int)(resources.GetObject("lblTip.TabIndex")));
			this.lblTip.Text = resources.GetString("lblTip.Text");
			this.lblTip.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTip.TextAlign")));
			this.lblTip.Visible = ((bool)(resources.GetObject("lblTip.Visible")));
			// 
			// ckbNoAdv
			// 
			this.ckbNoAdv.AccessibleDescription = ((string)(resources.GetObject("ckbNoAdv.AccessibleDescription")));
			this.ckbNoAdv.AccessibleName = ((string)(resources.GetObject("ckbNoAdv.AccessibleName")));
			this.ckbNoAdv.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbNoAdv.Anchor")));
			this.ckbNoAdv.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbNoAdv.Appearance")));
			this.ckbNoAdv.BackColor = System.Drawing.Color.Transparent;
			this.ckbNoAdv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbNoAdv.BackgroundImage")));
			this.ckbNoAdv.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbNoAdv.CheckAlign")));
			this.ckbNoAdv.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbNoAdv.Dock")));
			this.ckbNoAdv.Enabled = ((bool)(resources.GetObject("ckbNoAdv.Enabled")));
			this.ckbNoAdv.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbNoAdv.FlatStyle")));
			this.ckbNoAdv.Font = ((System.Drawing.Font)(resources.GetObject("ckbNoAdv.Font")));
			this.ckbNoAdv.Image = ((System.Drawing.Image)(resources.GetObject("ckbNoAdv.Image")));
			this.ckbNoAdv.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbNoAdv.ImageAlign")));
			this.ckbNoAdv.ImageIndex = ((int)(resources.GetObject("ckbNoAdv.ImageIndex")));
			this.ckbNoAdv.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbNoAdv.ImeMode")));
			this.ckbNoAdv.Location = ((System.Drawing.Point)(resources.GetObject("ckbNoAdv.Location")));
			this.ckbNoAdv.Name = "ckbNoAdv";
			this.ckbNoAdv.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbNoAdv.RightToLeft")));
			this.ckbNoAdv.Size = ((System.Drawing.Size)(resources.GetObject("ckbNoAdv.Size")));
			this.ckbNoAdv.TabIndex = ((int)(resources.GetObject("ckbNoAdv.TabIndex")));
			this.ckbNoAdv.Text = resources.GetString("ckbNoAdv.Text");
			this.ckbNoAdv.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbNoAdv.TextAlign")));
			this.ckbNoAdv.Visible = ((bool)(resources.GetObject("ckbNoAdv.Visible")));
			this.ckbNoAdv.CheckedChanged += new System.EventHandler(this.ckbNoAdv_CheckedChanged);
			// 
			// Export
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ckbNoAdv,
                                                                          this.lblTip,
                                                                          this.cmdConfig,
                                                                          this.lblConfig,
                                                                          this.cmbResolution,
                                                                          this.lblResol,
                                                                          this.lblTDuse,
                                                                          this.lblCEuse,
                                                                          this.cmbTDuse,
                                                                          this.cmbCEuse});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Export";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion
		public void OnApply()
		{
			LRegManager.RegValue rv = new LRegManager.RegValue();
			// Writes all four values on every apply, whichever control changed.
			rv.dw = (int)cmbCEHelper.GetSelectedValue();
			rv.sz = "";
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_DOUBLE_CLICK, LRegManager.RegOpEnum.SET, ref rv);
			rv.dw = (int)cmbTDHelper.GetSelectedValue();
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_TRIPLE_CLICK, LRegManager.RegOpEnum.SET, ref rv);
			rv.dw = (int)cmbResHelper.GetSelectedValue();
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_RESOLUTION, LRegManager.RegOpEnum.SET, ref rv);
			rv.dw = ckbNoAdv.Checked ? 0 : 1;
			LRegManager.GetSetValue(LRegManager.RegEnum.REG_USE_ADVANCED_COPY, LRegManager.RegOpEnum.SET, ref rv);
		}
		private void cmdConfig_Click(object sender, System.EventArgs e)
		{
			// The COM object is created and called by late binding through reflection, so there is
			// no interop type; "inetcpl.cpl" names the Control Panel item to open.
			Type comType =
				Type.GetTypeFromCLSID(new Guid("{13709620-C279-11CE-A49E-444553540000}"));
			object shAppObj = Activator.CreateInstance(comType);
			object[] p1 = new object[] {"inetcpl.cpl"};
			shAppObj.GetType().InvokeMember("ControlPanelItem",
				System.Reflection.BindingFlags.InvokeMethod, null,
				shAppObj, p1);
		}

		private void cmbCEuse_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each change hands OnApply to the apply event source; the save waits until the host
			// raises the event.
			if(CAE != null)
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(this.OnApply));
		}

		private void cmbResolution_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(CAE != null)
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(this.OnApply));
		}

		private void cmbTDuse_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(CAE != null)
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(this.OnApply));
		}

		private void ckbNoAdv_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CAE != null)
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(this.OnApply));
		}

	}
}
