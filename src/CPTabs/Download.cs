/*
 * A settings tab that loads the connection method, download mode, download-message visibility and
 * input folder from the registry into its controls, and writes them back in OnApply. Editing a
 * control does not save anything: each change hands OnApply to CAE through SubscribeToApplyEvent,
 * so the write happens when the host raises its apply event. The folder is kept twice, as sDir
 * (the stored value) and sNewDir (a pending choice made in the browse dialog). OnApply writes the
 * folder only when the two differ. UpdateButton, called from outside, decides whether the download
 * button can be used.
 */
using System; 
using System.IO; 
using System.Drawing; 
using System.Text; 
using System.ComponentModel; 
using System.Windows.Forms; 
using Calbelia.Pen.ApplicationHandlers; 
using Calbelia.Pen; 
using Calbelia.Pen.LAPCP; 
using Calbelia.Pen.Utils; 
using System.Resources; 

namespace CPTabs
{
	/// <summary>
	/// Control for Download options.
	/// </summary>
	public class Download : Calbelia.Pen.Utils.ThemedUserCtrl
	{		
		LAtConnectionHelper cmbConnHelper;

		LAtDownloadHelper	cmbDownHelper;

		/// <summary>
		/// Set by the host after construction; while it is null, user changes never schedule
		/// OnApply.
		/// </summary>
		public CtrlApplyEvent CAE;

		private System.Windows.Forms.ComboBox cmbAtConn;
		private System.Windows.Forms.ComboBox cmbAtDown;
		private System.Windows.Forms.Label lblConn;
		private System.Windows.Forms.Label lblDown;
		private System.Windows.Forms.Button cmdDownload;
		private System.Windows.Forms.Button cmdBrowse;
		private System.Windows.Forms.Label lblDir;
		/// <summary>
		/// Last folder read from or committed to the registry; sNewDir differs from it only while a
		/// browsed choice is pending.
		/// </summary>
		private string sDir;
		private string sNewDir;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.CheckBox chbWarnMsgs;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		//mapping for combo boxes to registry values (note that the internal indexis used to find the
		//corresponding enum. i.e. external values are not used to find the combo box index.

		private uint[]		AtConn = new uint[]
						   {
							   1,
							   0,
							   2
						   };
		private uint[]		AtDown = new uint[]
						   {
							   1,
							   0
						   };

		/// <summary>
		/// Constructor
		/// </summary>
		public Download()
		{
			//set the language of the resource manager
			LResManager.SetCurrentCulture();
			
			// Handlers are wired inside InitializeComponent, so the Fill and SetSelectedValue
			// calls below may raise SelectedIndexChanged, but CAE is still null here and nothing
			// gets scheduled.
			InitializeComponent();

			LRegManager.RegValue RegVal;

			//memory allocations
			RegVal.dw = 0;
			// Both fields of the struct must be assigned before it can be passed by ref below.
			RegVal.sz = "";


			//instantiate the helper class and fill the combo box with the corresponding choices
			cmbConnHelper	    = new LAtConnectionHelper(ref this.cmbAtConn);
			cmbConnHelper.Fill(AtConn);

			//Look into the registry for the right index for connection method 
			LRegManager.GetSetValue(LRegManager.RegEnum.CONNEC_LP, LRegManager.RegOpEnum.GET, ref RegVal);

			//select the right index in the combo box
			cmbConnHelper.SetSelectedValue((uint)RegVal.dw);

			//same for download method
			cmbDownHelper	    = new LAtDownloadHelper(ref this.cmbAtDown);
			cmbDownHelper.Fill(AtDown);
			// Reuses the same struct; the GET overwrites dw with the download mode.
			LRegManager.GetSetValue(LRegManager.RegEnum.DWNLOAD_MODE, LRegManager.RegOpEnum.GET, ref RegVal);
			cmbDownHelper.SetSelectedValue((uint)RegVal.dw);
			
			// Show becomes the indeterminate third state, Hide becomes unchecked, and any other
			// status becomes a plain two-state checked box.
			if (LRegManager.GetHideDownloadMsgStatus() ==SynchronizerConst.HideMsgStatusEnum.Show)
			{
				this.chbWarnMsgs.ThreeState = true;
				this.chbWarnMsgs.CheckState = CheckState.Indeterminate;
			}
			else
			{
				this.chbWarnMsgs.ThreeState = false;
				if(LRegManager.GetHideDownloadMsgStatus() ==SynchronizerConst.HideMsgStatusEnum.Hide)
				{
					this.chbWarnMsgs.CheckState = CheckState.Unchecked;
				}
				else
				{
					this.chbWarnMsgs.CheckState = CheckState.Checked;
				}
			}

			//Now deal with the input directory and its option.
			LRegManager.GetValue(LRegManager.RegEnum.APP_INPUT_FOLDER, ref sDir, false);
			// GetValue fills sDir through the ref argument before it is shown and used as the
			// tooltip.
			this.txtPath.Text = sDir;
			toolTip.SetToolTip(this.txtPath, sDir);

			//in any case, at this point, sNewDir contains the current value of sDir
			sNewDir=sDir;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources  = new System.Resources.ResourceManager(typeof(Download));
			this.cmbAtConn = new System.Windows.Forms.ComboBox();
			this.cmbAtDown = new System.Windows.Forms.ComboBox();
			this.lblConn = new System.Windows.Forms.Label();
			this.lblDown = new System.Windows.Forms.Label();
			this.cmdDownload = new System.Windows.Forms.Button();
			this.cmdBrowse = new System.Windows.Forms.Button();
			this.lblDir = new System.Windows.Forms.Label();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.chbWarnMsgs = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			this.cmbAtConn.AccessibleDescription = ((string)(resources.GetObject("cmbAtConn.AccessibleDescription")));
			this.cmbAtConn.AccessibleName = ((string)(resources.GetObject("cmbAtConn.AccessibleName")));
			this.cmbAtConn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAtConn.Anchor")));
			this.cmbAtConn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAtConn.BackgroundImage")));
			this.cmbAtConn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAtConn.Dock")));
			this.cmbAtConn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAtConn.Enabled = ((bool)(resources.GetObject("cmbAtConn.Enabled")));
			this.cmbAtConn.Font = ((System.Drawing.Font)(resources.GetObject("cmbAtConn.Font")));
			this.cmbAtConn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAtConn.ImeMode")));
			this.cmbAtConn.IntegralHeight = ((bool)(resources.GetObject("cmbAtConn.IntegralHeight")));
			this.cmbAtConn.ItemHeight = ((int)(resources.GetObject("cmbAtConn.ItemHeight")));
			this.cmbAtConn.Location = ((System.Drawing.Point)(resources.GetObject("cmbAtConn.Location")));
			this.cmbAtConn.MaxDropDownItems = ((int)(resources.GetObject("cmbAtConn.MaxDropDownItems")));
			this.cmbAtConn.MaxLength = ((int)(resources.GetObject("cmbAtConn.MaxLength")));
			this.cmbAtConn.Name = "cmbAtConn";
			this.cmbAtConn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAtConn.RightToLeft")));
			this.cmbAtConn.Size = ((System.Drawing.Size)(resources.GetObject("cmbAtConn.Size")));
			this.cmbAtConn.TabIndex = ((int)(resources.GetObject("cmbAtConn.TabIndex")));
			this.cmbAtConn.Text = resources.GetString("cmbAtConn.Text");
			this.toolTip.SetToolTip(this.cmbAtConn, resources.GetString("cmbAtConn.ToolTip"));
			this.cmbAtConn.Visible = ((bool)(resources.GetObject("cmbAtConn.Visible")));
			this.cmbAtConn.SelectedIndexChanged += new System.EventHandler(this.cmbAtConn_SelectedIndexChanged);
			this.cmbAtDown.AccessibleDescription = ((string)(resources.GetObject("cmbAtDown.AccessibleDescription")));
			this.cmbAtDown.AccessibleName = ((string)(resources.GetObject("cmbAtDown.AccessibleName")));
			this.cmbAtDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAtDown.Anchor")));
			this.cmbAtDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAtDown.BackgroundImage")));
			this.cmbAtDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAtDown.Dock")));
			this.cmbAtDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAtDown.Enabled = ((bool)(resources.GetObject("cmbAtDown.Enabled")));
			this.cmbAtDown.Font = ((System.Drawing.Font)(resources.GetObject("cmbAtDown.Font")));
			this.cmbAtDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAtDown.ImeMode")));
			this.cmbAtDown.IntegralHeight = ((bool)(resources.GetObject("cmbAtDown.IntegralHeight")));
			this.cmbAtDown.ItemHeight = ((int)(resources.GetObject("cmbAtDown.ItemHeight")));
			this.cmbAtDown.Location = ((System.Drawing.Point)(resources.GetObject("cmbAtDown.Location")));
			this.cmbAtDown.MaxDropDownItems = ((int)(resources.GetObject("cmbAtDown.MaxDropDownItems")));
			this.cmbAtDown.MaxLength = ((int)(resources.GetObject("cmbAtDown.MaxLength")));
			this.cmbAtDown.Name = "cmbAtDown";
			this.cmbAtDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAtDown.RightToLeft")));
			this.cmbAtDown.Size = ((System.Drawing.Size)(resources.GetObject("cmbAtDown.Size")));
			this.cmbAtDown.TabIndex = ((int)(resources.GetObject("cmbAtDown.TabIndex")));
			this.cmbAtDown.Text = resources.GetString("cmbAtDown.Text");
			this.toolTip.SetToolTip(this.cmbAtDown, resources.GetString("cmbAtDown.ToolTip"));
			this.cmbAtDown.Visible = ((bool)(resources.GetObject("cmbAtDown.Visible")));
			this.cmbAtDown.SelectedIndexChanged += new System.EventHandler(this.cmbAtDown_SelectedIndexChanged);
			this.lblConn.AccessibleDescription = ((string)(resources.GetObject("lblConn.AccessibleDescription")));
			this.lblConn.AccessibleName = ((string)(resources.GetObject("lblConn.AccessibleName")));
			this.lblConn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConn.Anchor")));
			this.lblConn.AutoSize = ((bool)(resources.GetObject("lblConn.AutoSize")));
			this.lblConn.BackColor = System.Drawing.Color.Transparent;
			this.lblConn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConn.Dock")));
			this.lblConn.Enabled = ((bool)(resources.GetObject("lblConn.Enabled")));
			this.lblConn.Font = ((System.Drawing.Font)(resources.GetObject("lblConn.Font")));
			this.lblConn.Image = ((System.Drawing.Image)(resources.GetObject("lblConn.Image")));
			this.lblConn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConn.ImageAlign")));
			this.lblConn.ImageIndex = ((int)(resources.GetObject("lblConn.ImageIndex")));
			this.lblConn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConn.ImeMode")));
			this.lblConn.Location = ((System.Drawing.Point)(resources.GetObject("lblConn.Location")));
			this.lblConn.Name = "lblConn";
			this.lblConn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConn.RightToLeft")));
			this.lblConn.Size = ((System.Drawing.Size)(resources.GetObject("lblConn.Size")));
			this.lblConn.TabIndex = ((int)(resources.GetObject("lblConn.TabIndex")));
			this.lblConn.Text = resources.GetString("lblConn.Text");
			this.lblConn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConn.TextAlign")));
			this.toolTip.SetToolTip(this.lblConn, resources.GetString("lblConn.ToolTip"));
			this.lblConn.Visible = ((bool)(resources.GetObject("lblConn.Visible")));
			this.lblDown.AccessibleDescription = ((string)(resources.GetObject("lblDown.AccessibleDescription")));
			this.lblDown.AccessibleName = ((string)(resources.GetObject("lblDown.AccessibleName")));
			this.lblDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDown.Anchor")));
			this.lblDown.AutoSize = ((bool)(resources.GetObject("lblDown.AutoSize")));
			this.lblDown.BackColor = System.Drawing.Color.Transparent;
			this.lblDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDown.Dock")));
			this.lblDown.Enabled = ((bool)(resources.GetObject("lblDown.Enabled")));
			this.lblDown.Font = ((System.Drawing.Font)(resources.GetObject("lblDown.Font")));
			this.lblDown.Image = ((System.Drawing.Image)(resources.GetObject("lblDown.Image")));
			this.lblDown.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDown.ImageAlign")));
			this.lblDown.ImageIndex = ((int)(resources.GetObject("lblDown.ImageIndex")));
			this.lblDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDown.ImeMode")));
			this.lblDown.Location = ((System.Drawing.Point)(resources.GetObject("lblDown.Location")));
			this.lblDown.Name = "lblDown";
			this.lblDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDown.RightToLeft")));
			this.lblDown.Size = ((System.Drawing.Size)(resources.GetObject("lblDown.Size")));
			this.lblDown.TabIndex = ((int)(resources.GetObject("lblDown.TabIndex")));
			this.lblDown.Text = resources.GetString("lblDown.Text");
			this.lblDown.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDown.TextAlign")));
			this.toolTip.SetToolTip(this.lblDown, resources.GetString("lblDown.ToolTip"));
			this.lblDown.Visible = ((bool)(resources.GetObject("lblDown.Visible")));
			this.cmdDownload.AccessibleDescription = ((string)(resources.GetObject("cmdDownload.AccessibleDescription")));
			this.cmdDownload.AccessibleName = ((string)(resources.GetObject("cmdDownload.AccessibleName")));
			this.cmdDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdDownload.Anchor")));
			this.cmdDownload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdDownload.BackgroundImage")));
			this.cmdDownload.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdDownload.Dock")));
			this.cmdDownload.Enabled = ((bool)(resources.GetObject("cmdDownload.Enabled")));
			this.cmdDownload.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdDownload.FlatStyle")));
			this.cmdDownload.Font = ((System.Drawing.Font)(resources.GetObject("cmdDownload.Font")));
			this.cmdDownload.Image = ((System.Drawing.Image)(resources.GetObject("cmdDownload.Image")));
			this.cmdDownload.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdDownload.ImageAlign")));
			this.cmdDownload.ImageIndex = ((int)(resources.GetObject("cmdDownload.ImageIndex")));
			this.cmdDownload.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdDownload.ImeMode")));
			this.cmdDownload.Location = ((System.Drawing.Point)(resources.GetObject("cmdDownload.Location")));
			this.cmdDownload.Name = "cmdDownload";
			this.cmdDownload.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdDownload.RightToLeft")));
			this.cmdDownload.Size = ((System.Drawing.Size)(resources.GetObject("cmdDownload.Size")));
			this.cmdDownload.TabIndex = ((int)(resources.GetObject("cmdDownload.TabIndex")));
			this.cmdDownload.Text = resources.GetString("cmdDownload.Text");
			this.cmdDownload.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdDownload.TextAlign")));
			this.toolTip.SetToolTip(this.cmdDownload, resources.GetString("cmdDownload.ToolTip"));
			this.cmdDownload.Visible = ((bool)(resources.GetObject("cmdDownload.Visible")));
			this.cmdDownload.Click += new System.EventHandler(this.cmdDownload_Click);
			this.cmdBrowse.AccessibleDescription = ((string)(resources.GetObject("cmdBrowse.AccessibleDescription")));
			this.cmdBrowse.AccessibleName = ((string)(resources.GetObject("cmdBrowse.AccessibleName")));
			this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdBrowse.Anchor")));
			this.cmdBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdBrowse.BackgroundImage")));
			this.cmdBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdBrowse.Dock")));
			this.cmdBrowse.Enabled = ((bool)(resources.GetObject("cmdBrowse.Enabled")));
			this.cmdBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdBrowse.FlatStyle")));
			this.cmdBrowse.Font = ((System.Drawing.Font)(resources.GetObject("cmdBrowse.Font")));
			this.cmdBrowse.Image = ((System.Drawing.Image)(resources.GetObject("cmdBrowse.Image")));
			this.cmdBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdBrowse.ImageAlign")));
			this.cmdBrowse.ImageIndex = ((int)(resources.GetObject("cmdBrowse.ImageIndex")));
			this.cmdBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdBrowse.ImeMode")));
			this.cmdBrowse.Location = ((System.Drawing.Point)(resources.GetObject("cmdBrowse.Location")));
			this.cmdBrowse.Name = "cmdBrowse";
			this.cmdBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdBrowse.RightToLeft")));
			this.cmdBrowse.Size = ((System.Drawing.Size)(resources.GetObject("cmdBrowse.Size")));
			this.cmdBrowse.TabIndex = ((int)(resources.GetObject("cmdBrowse.TabIndex")));
			this.cmdBrowse.Text = resources.GetString("cmdBrowse.Text");
			this.cmdBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdBrowse.TextAlign")));
			this.toolTip.SetToolTip(this.cmdBrowse, resources.GetString("cmdBrowse.ToolTip"));
			this.cmdBrowse.Visible = ((bool)(resources.GetObject("cmdBrowse.Visible")));
			this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
			this.lblDir.AccessibleDescription = ((string)(resources.GetObject("lblDir.AccessibleDescription")));
			this.lblDir.AccessibleName = ((string)(resources.GetObject("lblDir.AccessibleName")));
			this.lblDir.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDir.Anchor")));
			this.lblDir.AutoSize = ((bool)(resources.GetObject("lblDir.AutoSize")));
			this.lblDir.BackColor = System.Drawing.Color.Transparent;
			this.lblDir.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDir.Dock")));
			this.lblDir.Enabled = ((bool)(resources.GetObject("lblDir.Enabled")));
			this.lblDir.Font = ((System.Drawing.Font)(resources.GetObject("lblDir.Font")));
			this.lblDir.Image = ((System.Drawing.Image)(resources.GetObject("lblDir.Image")));
			this.lblDir.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDir.ImageAlign")));
			this.lblDir.ImageIndex = ((int)(resources.GetObject("lblDir.ImageIndex")));
			this.lblDir.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDir.ImeMode")));
			this.lblDir.Location = ((System.Drawing.Point)(resources.GetObject("lblDir.Location")));
			this.lblDir.Name = "lblDir";
			this.lblDir.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDir.RightToLeft")));
			this.lblDir.Size = ((System.Drawing.Size)(resources.GetObject("lblDir.Size")));
			this.lblDir.TabIndex = ((int)(resources.GetObject("lblDir.TabIndex")));
			this.lblDir.Text = resources.GetString("lblDir.Text");
			this.lblDir.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDir.TextAlign")));
			this.toolTip.SetToolTip(this.lblDir, resources.GetString("lblDir.ToolTip"));
			this.lblDir.Visible = ((bool)(resources.GetObject("lblDir.Visible")));
			this.txtPath.AccessibleDescription = ((string)(resources.GetObject("txtPath.AccessibleDescription")));
			this.txtPath.AccessibleName = ((string)(resources.GetObject("txtPath.AccessibleName")));
			this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPath.Anchor")));
			this.txtPath.AutoSize = ((bool)(resources.GetObject("txtPath.AutoSize")));
			this.txtPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPath.BackgroundImage")));
			this.txtPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPath.Dock")));
			this.txtPath.Enabled = ((bool)(resources.GetObject("txtPath.Enabled")));
			this.txtPath.Font = ((System.Drawing.Font)(resources.GetObject("txtPath.Font")));
			this.txtPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPath.ImeMode")));
			this.txtPath.Location = ((System.Drawing.Point)(resources.GetObject("txtPath.Location")));
			this.txtPath.MaxLength = ((int)(resources.GetObject("txtPath.MaxLength")));
			this.txtPath.Multiline = ((bool)(resources.GetObject("txtPath.Multiline")));
			this.txtPath.Name = "txtPath";
			this.txtPath.PasswordChar = ((char)(resources.GetObject("txtPath.PasswordChar")));
			this.txtPath.ReadOnly = true;
			this.txtPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPath.RightToLeft")));
			this.txtPath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPath.ScrollBars")));
			this.txtPath.Size = ((System.Drawing.Size)(resources.GetObject("txtPath.Size")));
			this.txtPath.TabIndex = ((int)(resources.GetObject("txtPath.TabIndex")));
			this.txtPath.Text = resources.GetString("txtPath.Text");
			this.txtPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPath.TextAlign")));
			this.toolTip.SetToolTip(this.txtPath, resources.GetString("txtPath.ToolTip"));
			this.txtPath.Visible = ((bool)(resources.GetObject("txtPath.Visible")));
			this.txtPath.WordWrap = ((bool)(resources.GetObject("txtPath.WordWrap")));
			this.chbWarnMsgs.AccessibleDescription = ((string)(resources.GetObject("chbWarnMsgs.AccessibleDescription")));
			this.chbWarnMsgs.AccessibleName = ((string)(resources.GetObject("chbWarnMsgs.AccessibleName")));
			this.chbWarnMsgs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chbWarnMsgs.Anchor")));
			this.chbWarnMsgs.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chbWarnMsgs.Appearance")));
			this.chbWarnMsgs.BackColor = System.Drawing.Color.Transparent;
			this.chbWarnMsgs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chbWarnMsgs.BackgroundImage")));
			this.chbWarnMsgs.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbWarnMsgs.CheckAlign")));
			this.chbWarnMsgs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chbWarnMsgs.Dock")));
			this.chbWarnMsgs.Enabled = ((bool)(resources.GetObject("chbWarnMsgs.Enabled")));
			this.chbWarnMsgs.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chbWarnMsgs.FlatStyle")));
			this.chbWarnMsgs.Font = ((System.Drawing.Font)(resources.GetObject("chbWarnMsgs.Font")));
			this.chbWarnMsgs.Image = ((System.Drawing.Image)(resources.GetObject("chbWarnMsgs.Image")));
			this.chbWarnMsgs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbWarnMsgs.ImageAlign")));
			this.chbWarnMsgs.ImageIndex = ((int)(resources.GetObject("chbWarnMsgs.ImageIndex")));
			this.chbWarnMsgs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chbWarnMsgs.ImeMode")));
			this.chbWarnMsgs.Location = ((System.Drawing.Point)(resources.GetObject("chbWarnMsgs.Location")));
			this.chbWarnMsgs.Name = "chbWarnMsgs";
			this.chbWarnMsgs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chbWarnMsgs.RightToLeft")));
			this.chbWarnMsgs.Size = ((System.Drawing.Size)(resources.GetObject("chbWarnMsgs.Size")));
			this.chbWarnMsgs.TabIndex = ((int)(resources.GetObject("chbWarnMsgs.TabIndex")));
			this.chbWarnMsgs.Text = resources.GetString("chbWarnMsgs.Text");
			this.chbWarnMsgs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chbWarnMsgs.TextAlign")));
			this.toolTip.SetToolTip(this.chbWarnMsgs, resources.GetString("chbWarnMsgs.ToolTip"));
			this.chbWarnMsgs.Visible = ((bool)(resources.GetObject("chbWarnMsgs.Visible")));
			this.chbWarnMsgs.CheckedChanged += new System.EventHandler(this.chbWarnMsgs_CheckedChanged);
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.chbWarnMsgs,
																		  this.txtPath,
																		  this.lblDir,
																		  this.cmdBrowse,
																		  this.cmdDownload,
																		  this.lblDown,
																		  this.lblConn,
																		  this.cmbAtDown,
																		  this.cmbAtConn});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Download";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Handed to CAE by the change handlers and run when the host applies; saves both combo
		/// values, the message setting and any pending folder.
		/// </summary>
		public void OnApply()
		{
			LRegManager.RegValue	RegVal;

			//Write registry stuffs
			RegVal.dw = (int)cmbConnHelper.GetSelectedValue();
			RegVal.sz = "";
			LRegManager.GetSetValue(LRegManager.RegEnum.CONNEC_LP, LRegManager.RegOpEnum.SET, ref RegVal);

			RegVal.dw = (int)cmbDownHelper.GetSelectedValue();
			LRegManager.GetSetValue(LRegManager.RegEnum.DWNLOAD_MODE, LRegManager.RegOpEnum.SET, ref RegVal);

			try
			{
				Calbelia.Pen.LplsLib.PenManager	PM = new Calbelia.Pen.LplsLib.PenManagerClass();
				// RegVal.dw now holds the download-mode value from the line above, not the
				// connection value.
				PM.Role = RegVal.dw;
			}
			catch
			{
				//PenManager should always be available but if not....
			}

			//note that the indeterminate state is not stored in the registry: nothing is written
			//for it. A checked box removes the key, an unchecked one stores 1 to hide the message.
			if (chbWarnMsgs.CheckState!=CheckState.Indeterminate)
				if (chbWarnMsgs.CheckState==CheckState.Checked)
				{
					LRegManager.DeleteHideDownloadMsgKey();
				}
				else
				{
					LRegManager.SetValue(LRegManager.RegEnum.SHOW_DOWNLOAD_MESSAGE, (int)SynchronizerConst.HideMsgStatusEnum.Hide);
				}

			//then change input directory if it has changed.
			if (sDir!=sNewDir)
			{
				LRegManager.SetValue(LRegManager.RegEnum.APP_INPUT_FOLDER, sNewDir);
				// The new folder is written first and then checked; on failure the registry, text
				// box and tooltip go back to sDir and the pending value is dropped, while on
				// success sDir takes the new value.
				if (UserSetup.Check() == false)
				{
					//Change UI here only!!!!! The Browse dialog do not allow to set invalid directory
					//so, the file system is out of reason here! since it cannot be read back: we may have
					//changed the permission but HD access is not granted for the local user!
					//Invalid path found
					LRegManager.SetValue(LRegManager.RegEnum.APP_INPUT_FOLDER, sDir);//back to original string....
					this.txtPath.Text = sDir;
					toolTip.SetToolTip(this.txtPath, sDir);
					MessageBox.Show(this, LResManager.GetString(UIPackage.CPTABS_MIDL_UI, "BadIOFolderError"), Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					sNewDir = sDir;
				}
				else
					sDir = sNewDir;
			}
		}

		/// <summary>
		/// Called by the owner with the hardware connection state.
		/// </summary>
		public void UpdateButton(bool bConnected)
		{
			//Only enable the download button if the HW is connected
			cmdDownload.Enabled = bConnected;
		}

		/// <summary>
		/// Schedules OnApply; the new index is read from the helper only when OnApply runs.
		/// </summary>
		private void cmbAtConn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CAE != null)
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(OnApply));
		}


		private void cmbAtDown_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (CAE != null)
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(OnApply));
		}

		private void cmdDownload_Click(object sender, System.EventArgs e)
		{
			Calbelia.Pen.Utils.Download.StartDownload();
		}
		
		/// <summary>
		/// The parent form is disabled while the dialog is open, and because every exception is
		/// caught below it is always re-enabled at the end.
		/// </summary>
		private void cmdBrowse_Click(object sender, System.EventArgs e)
		{
			//create the browse dialog
			ParentForm.Enabled				= false;

			try
			{
				BrowseDirectoryDialog BrowseFolder	= new BrowseDirectoryDialog();

				//if the user hite on the OK button, update the new directory value and update the register
				if (BrowseFolder.ShowDialog(Handle) == DialogResult.OK)
				{
					string	UserDir		= BrowseFolder.DirectoryName;

					// Appends a trailing backslash, so "C:\Data" becomes "C:\Data\", which keeps
					// the comparison with sNewDir consistent.
					if (UserDir[UserDir.Length-1] != '\\')
						UserDir += '\\';

					//Update the displayed value, store the new value but do not write to registry yet
					if (sNewDir != UserDir)
					{
						//Check validity of the dir
						try
						{
							DirectoryInfo	DirObj	= new DirectoryInfo(UserDir);

							//disallow the desktop directory as value
							if (Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) == DirObj.FullName.TrimEnd('\\', Path.DirectorySeparatorChar))
								throw new Exception();
						}
						catch
						{
							MessageBox.Show(this, LResManager.GetString(UIPackage.CPTABS_MIDL_UI, "BrowseForFolderError"), Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							throw;
						}

						sNewDir = UserDir;
						this.txtPath.Text = sNewDir;
						toolTip.SetToolTip(this.txtPath, sNewDir);

						// Registers only a real change, so picking the same folder again schedules
						// nothing.
						if	(CAE != null)
							CAE.SubscribeToApplyEvent(new ApplyEventHandler(OnApply));
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions carrying this message get an error box; any other exception,
				// including the one rethrown above, is dropped silently.
				if (ex.Message == BrowseDirectoryDialog.NotAllowDirectory)
					MessageBox.Show(this, LResManager.GetString(UIPackage.CPTABS_MIDL_UI, "BrowseForFolderError"), Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			ParentForm.Enabled	= true;
			ParentForm.Focus();
		}
		/// <summary>
		/// Any change of the check state, including leaving the indeterminate state, schedules
		/// OnApply.
		/// </summary>
		private void chbWarnMsgs_CheckedChanged(object sender, System.EventArgs e)
		{
			if	(CAE != null)
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(OnApply));
		}
	}
}
