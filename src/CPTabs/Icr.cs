/*
 * Shows a control-panel tab for handwriting recognition. It has a combo box with four charset
 * languages, a label showing when training last completed, and a button that discards training.
 * The constructor keeps the label's resource text as a prefix, appends the training date or a "not
 * completed" string, fills the combo box and selects the current language. A selection change does
 * not save anything by itself; it registers OnApply with the host's apply event. The reset button
 * asks for Yes/No confirmation first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Calbelia.Pen.Utils;
using Calbelia.Pen.LplsLib;
using Calbelia.Pen.ApplicationHandlers;
using Calbelia.Pen.LAPCP;
using Calbelia.Pen.CommonIcr;

namespace CPTabs
{
	/// <summary>
	/// Control panel tab for the handwriting recognition settings.
	/// </summary>
	public class Icr : ThemedUserCtrl
	{
		/// <summary>
		/// Holds the label's original resource text, reused as the fixed prefix whenever the
		/// training status is rewritten.
		/// </summary>
		private  string sDate;
		private Calbelia.Pen.Utils.LCharSetLangHelper cmbHelper;
		private uint[] Languages = { (uint) Calbelia.Pen.Utils.IcrConst.CharSetLanguageEnum.English,
									   (uint) Calbelia.Pen.Utils.IcrConst.CharSetLanguageEnum.Korean,
									   (uint) Calbelia.Pen.Utils.IcrConst.CharSetLanguageEnum.French,
									   (uint) Calbelia.Pen.Utils.IcrConst.CharSetLanguageEnum.German
								   };
		/// <summary>
		/// Assigned by the host after construction; while null, language changes are never
		/// registered for applying.
		/// </summary>
		public CtrlApplyEvent CAE;
		private System.Windows.Forms.Label lblOptFor;
		private System.Windows.Forms.ComboBox cmbLangs;
		private System.Windows.Forms.Label lblLast;
		private System.Windows.Forms.Button cmdReset;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Icr()
		{
			Calbelia.Pen.Utils.LResManager.SetCurrentCulture();

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Must be read before UpdateICRDate overwrites the label, or the prefix would include
			// an old status.
			sDate = lblLast.Text;
			UpdateICRDate();
			cmdReset.Enabled = true;
			cmbHelper = new LCharSetLangHelper(ref cmbLangs);
			cmbHelper.Fill(Languages);
			// CAE is still null here, so any SelectedIndexChanged raised by this selection
			// registers nothing.
			cmbHelper.SetSelectedValue((uint)LCommonIcr.GetCharSetLanguage());
		}

		public void UpdateICRDate()
		{
			if (LCommonIcr.IsTrained())
				lblLast.Text = sDate + " " + LCommonIcr.GetLastTrainedDateTime().ToString();
			else
				lblLast.Text = sDate + " " + Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.CPTABS_MIDL_UI, "cptabs_icr_notcompleted");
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Icr));
			this.lblOptFor = new System.Windows.Forms.Label();
			this.cmbLangs = new System.Windows.Forms.ComboBox();
			this.lblLast = new System.Windows.Forms.Label();
			this.cmdReset = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblOptFor
			// 
			this.lblOptFor.AccessibleDescription = ((string)(resources.GetObject("lblOptFor.AccessibleDescription")));
			this.lblOptFor.AccessibleName = ((string)(resources.GetObject("lblOptFor.AccessibleName")));
			this.lblOptFor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOptFor.Anchor")));
			this.lblOptFor.AutoSize = ((bool)(resources.GetObject("lblOptFor.AutoSize")));
			this.lblOptFor.BackColor = System.Drawing.Color.Transparent;
			this.lblOptFor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOptFor.Dock")));
			this.lblOptFor.Enabled = ((bool)(resources.GetObject("lblOptFor.Enabled")));
			this.lblOptFor.Font = ((System.Drawing.Font)(resources.GetObject("lblOptFor.Font")));
			this.lblOptFor.Image = ((System.Drawing.Image)(resources.GetObject("lblOptFor.Image")));
			this.lblOptFor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOptFor.ImageAlign")));
			this.lblOptFor.ImageIndex = ((int)(resources.GetObject("lblOptFor.ImageIndex")));
			this.lblOptFor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOptFor.ImeMode")));
			this.lblOptFor.Location = ((System.Drawing.Point)(resources.GetObject("lblOptFor.Location")));
			this.lblOptFor.Name = "lblOptFor";
			this.lblOptFor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOptFor.RightToLeft")));
			this.lblOptFor.Size = ((System.Drawing.Size)(resources.GetObject("lblOptFor.Size")));
			this.lblOptFor.TabIndex = ((int)(resources.GetObject("lblOptFor.TabIndex")));
			this.lblOptFor.Text = resources.GetString("lblOptFor.Text");
			this.lblOptFor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOptFor.TextAlign")));
			this.lblOptFor.Visible = ((bool)(resources.GetObject("lblOptFor.Visible")));
			// 
			// cmbLangs
			// 
			this.cmbLangs.AccessibleDescription = ((string)(resources.GetObject("cmbLangs.AccessibleDescription")));
			this.cmbLangs.AccessibleName = ((string)(resources.GetObject("cmbLangs.AccessibleName")));
			this.cmbLangs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbLangs.Anchor")));
			this.cmbLangs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbLangs.BackgroundImage")));
			this.cmbLangs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbLangs.Dock")));
			this.cmbLangs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLangs.Enabled = ((bool)(resources.GetObject("cmbLangs.Enabled")));
			this.cmbLangs.Font = ((System.Drawing.Font)(resources.GetObject("cmbLangs.Font")));
			this.cmbLangs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbLangs.ImeMode")));
			this.cmbLangs.IntegralHeight = ((bool)(resources.GetObject("cmbLangs.IntegralHeight")));
			this.cmbLangs.ItemHeight = ((int)(resources.GetObject("cmbLangs.ItemHeight")));
			this.cmbLangs.Location = ((System.Drawing.Point)(resources.GetObject("cmbLangs.Location")));
			this.cmbLangs.MaxDropDownItems = ((int)(resources.GetObject("cmbLangs.MaxDropDownItems")));
			this.cmbLangs.MaxLength = ((int)(resources.GetObject("cmbLangs.MaxLength")));
			this.cmbLangs.Name = "cmbLangs";
			this.cmbLangs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbLangs.RightToLeft")));
			this.cmbLangs.Size = ((System.Drawing.Size)(resources.GetObject("cmbLangs.Size")));
			this.cmbLangs.Sorted = true;
			this.cmbLangs.TabIndex = ((int)(resources.GetObject("cmbLangs.TabIndex")));
			this.cmbLangs.Text = resources.GetString("cmbLangs.Text");
			this.cmbLangs.Visible = ((bool)(resources.GetObject("cmbLangs.Visible")));
			this.cmbLangs.SelectedIndexChanged += new System.EventHandler(this.cmbLangs_SelectedIndexChanged);
			// 
			// lblLast
			// 
			this.lblLast.AccessibleDescription = ((string)(resources.GetObject("lblLast.AccessibleDescription")));
			this.lblLast.AccessibleName = ((string)(resources.GetObject("lblLast.AccessibleName")));
			this.lblLast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLast.Anchor")));
			this.lblLast.AutoSize = ((bool)(resources.GetObject("lblLast.AutoSize")));
			this.lblLast.BackColor = System.Drawing.Color.Transparent;
			this.lblLast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLast.Dock")));
			this.lblLast.Enabled = ((bool)(resources.GetObject("lblLast.Enabled")));
			this.lblLast.Font = ((System.Drawing.Font)(resources.GetObject("lblLast.Font")));
			this.lblLast.Image = ((System.Drawing.Image)(resources.GetObject("lblLast.Image")));
			this.lblLast.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLast.ImageAlign")));
			this.lblLast.ImageIndex = ((int)(resources.GetObject("lblLast.ImageIndex")));
			this.lblLast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLast.ImeMode")));
			this.lblLast.Location = ((System.Drawing.Point)(resources.GetObject("lblLast.Location")));
			this.lblLast.Name = "lblLast";
			this.lblLast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLast.RightToLeft")));
			this.lblLast.Size = ((System.Drawing.Size)(resources.GetObject("lblLast.Size")));
			this.lblLast.TabIndex = ((int)(resources.GetObject("lblLast.TabIndex")));
			this.lblLast.Text = resources.GetString("lblLast.Text");
			this.lblLast.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLast.TextAlign")));
			this.lblLast.Visible = ((bool)(resources.GetObject("lblLast.Visible")));
			// 
			// cmdReset
			// 
			this.cmdReset.AccessibleDescription = ((string)(resources.GetObject("cmdReset.AccessibleDescription")));
			this.cmdReset.AccessibleName = ((string)(resources.GetObject("cmdReset.AccessibleName")));
			this.cmdReset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdReset.Anchor")));
			this.cmdReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdReset.BackgroundImage")));
			this.cmdReset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdReset.Dock")));
			this.cmdReset.Enabled = ((bool)(resources.GetObject("cmdReset.Enabled")));
			this.cmdReset.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdReset.FlatStyle")));
			this.cmdReset.Font = ((System.Drawing.Font)(resources.GetObject("cmdReset.Font")));
			this.cmdReset.Image = ((System.Drawing.Image)(resources.GetObject("cmdReset.Image")));
			this.cmdReset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdReset.ImageAlign")));
			this.cmdReset.ImageIndex = ((int)(resources.GetObject("cmdReset.ImageIndex")));
			this.cmdReset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdReset.ImeMode")));
			this.cmdReset.Location = ((System.Drawing.Point)(resources.GetObject("cmdReset.Location")));
			this.cmdReset.Name = "cmdReset";
			this.cmdReset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdReset.RightToLeft")));
			this.cmdReset.Size = ((System.Drawing.Size)(resources.GetObject("cmdReset.Size")));
			this.cmdReset.TabIndex = ((int)(resources.GetObject("cmdReset.TabIndex")));
			this.cmdReset.Text = resources.GetString("cmdReset.Text");
			this.cmdReset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdReset.TextAlign")));
			this.cmdReset.Visible = ((bool)(resources.GetObject("cmdReset.Visible")));
			this.cmdReset.Click += new System.EventHandler(this.cmdReset_Click);
			// 
			// Icr
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cmdReset);
			this.Controls.Add(this.lblLast);
			this.Controls.Add(this.cmbLangs);
			this.Controls.Add(this.lblOptFor);
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Icr";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);

		}
		#endregion
		public void OnApply()
		{
			// Casts the uint value stored in the combo box back to the language enum.
			LCommonIcr.SetCharSetLanguage((Calbelia.Pen.Utils.IcrConst.CharSetLanguageEnum)cmbHelper.GetSelectedValue());
		}
		private void cmdReset_Click(object sender, System.EventArgs e)
		{
			// Choosing No returns at once, leaving training and the label untouched.
			if (MessageBox.Show(Parent, LResManager.GetString(UIPackage.CPTABS_MIDL_UI,"irc_confirm_reset"), cmdReset.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			LCommonIcr.DisableTraining();
			lblLast.Text = sDate + " " + Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.CPTABS_MIDL_UI, "cptabs_icr_notcompleted");
		}

		private void cmbLangs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(CAE != null)
			{
				// The selected language is saved only when the host later raises its apply event.
				CAE.SubscribeToApplyEvent(new ApplyEventHandler(OnApply));
			}
		}
	}
}
