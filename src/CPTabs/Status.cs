/*
 * Shows a device's id, battery, memory use and last download date, and offers an auto power-off
 * choice in a combo box. The constructor saves each label's resource text as a prefix.
 * UpdateStatus adds live values to those prefixes, or puts the bare prefixes back when
 * disconnected. Changing the enabled combo subscribes OnApply through CAE, and OnApply then passes
 * the chosen value to SetAutoPowerOff.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using Calbelia.Pen.Utils;
namespace CPTabs
{
	public delegate void SetAutoPowerOffCallback(short nAPO);
	public class Status : ThemedUserCtrl
	{
		private LPowerOffHelper cmbPowerHelper;
		/// <summary>
		/// Values handed to cmbPowerHelper.Fill in the constructor to build the combo's entries.
		/// </summary>
		private readonly uint[] PowerOff = new[] { 0u, 1800u, 3600u };
		private Container components;
		public CtrlApplyEvent CAE;
		public SetAutoPowerOffCallback SetAutoPowerOff;
		
		private string sBat;
		private string sId;
		private string sMem;
		private string sDate;
		private System.Windows.Forms.Label lblWarning;
		private Label lblDate;
		private Label lblMem;
		private Label lblId;
		private Label lblBat;
		private ComboBox cmbPowerOff;
		private Label lblPowerOff;
		
		public Status()
		{
			LResManager.SetCurrentCulture();
			InitializeComponent();

			cmbPowerHelper = new LPowerOffHelper(ref cmbPowerOff);
			cmbPowerHelper.Fill(PowerOff);
			
			// Saved once, before any update, so each later update rebuilds the text as prefix plus
			// value instead of adding to the previous text.
			sBat = lblBat.Text;
			sId = lblId.Text;
			sMem = lblMem.Text;
			sDate = lblDate.Text;

			// Starts disabled with no selection, the same state the disconnected branch of
			// UpdateStatus restores.
			cmbPowerOff.Enabled = false;
			cmbPowerOff.SelectedIndex = -1;
			lblWarning.ForeColor = Color.Red;
		}

        public void UpdateDate(string idPen)
        {
            // An empty id and a lookup that returns DateTime.MinValue both leave just the prefix.
            if (idPen == "")
            {
                lblDate.Text = sDate;
                return;
            }

            var dt = LPenListManager.GetLastDownloadDate(idPen);
            if (dt != DateTime.MinValue)
            {
                lblDate.Text = sDate + " " + dt.ToString();
            }
            else
            {
                lblDate.Text = sDate;
            }
        }

        public void UpdateStatus(bool bConnected, string idPen, long rbc, long freemem, long usm, long apo)
        {
            if (bConnected)
            {
                lblId.Text = sId + " #" + idPen;
                UpdateDate(idPen);

                lblBat.Text = sBat + " " + string.Format(LResManager.GetString(UIPackage.CPTABS_MIDL_UI, "cptabs_status_charging"), rbc);

                long nTotalSize = usm + freemem;
                // A negative usm makes freemem exceed the total; a non-positive total would also
                // divide by zero below.
                if (freemem > nTotalSize || nTotalSize <= 0 || freemem < 0)
                {
                    lblMem.Text = sMem;
                }
                else
                {
                    // Multiplying before dividing keeps integer precision: freemem 3072, usm 1024
                    // gives total 4096, n = 75 and nKSize = 1.
                    long n = freemem*100/nTotalSize;
                    long nKSize = (nTotalSize - freemem)/1024;
                    lblMem.Text = sMem + " " +
                                  string.Format(LResManager.GetString(UIPackage.CPTABS_MIDL_UI, "cptabs_status_memory"), n,
                                                nKSize);
                }
                cmbPowerHelper.SetSelectedValue((UInt32) apo);

                // After a disconnect the combo is still disabled when the selection is set, so the
                // change handler does not subscribe OnApply.
                cmbPowerOff.Enabled = true;
                lblWarning.ForeColor = DefaultForeColor;
            }
            else
            {
                lblWarning.ForeColor = Color.Red;
                cmbPowerOff.Enabled = false;
                // The handler's -1 and Enabled checks stop this reset from subscribing OnApply.
                cmbPowerOff.SelectedIndex = -1;
                lblBat.Text = sBat;
                lblId.Text = sId;
                lblMem.Text = sMem;
                UpdateDate("");
            }
		}
		
		protected override void Dispose(bool disposing)
		{
		    if(disposing && (components != null))
		        components.Dispose();
		    base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof (Status));
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblMem = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.lblBat = new System.Windows.Forms.Label();
            this.cmbPowerOff = new System.Windows.Forms.ComboBox();
            this.lblPowerOff = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            this.lblWarning.AccessibleDescription = ((string) (resources.GetObject("lblWarning.AccessibleDescription")));
            this.lblWarning.AccessibleName = ((string) (resources.GetObject("lblWarning.AccessibleName")));
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblWarning.Anchor")));
            this.lblWarning.AutoSize = ((bool) (resources.GetObject("lblWarning.AutoSize")));
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblWarning.Dock")));
            this.lblWarning.Enabled = ((bool) (resources.GetObject("lblWarning.Enabled")));
            this.lblWarning.Font = ((System.Drawing.Font) (resources.GetObject("lblWarning.Font")));
            this.lblWarning.Image = ((System.Drawing.Image) (resources.GetObject("lblWarning.Image")));
            this.lblWarning.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblWarning.ImageAlign")));
            this.lblWarning.ImageIndex = ((int) (resources.GetObject("lblWarning.ImageIndex")));
            this.lblWarning.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblWarning.ImeMode")));
            this.lblWarning.Location = ((System.Drawing.Point) (resources.GetObject("lblWarning.Location")));
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblWarning.RightToLeft")));
            this.lblWarning.Size = ((System.Drawing.Size) (resources.GetObject("lblWarning.Size")));
            this.lblWarning.TabIndex = ((int) (resources.GetObject("lblWarning.TabIndex")));
            this.lblWarning.Text = resources.GetString("lblWarning.Text");
            this.lblWarning.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblWarning.TextAlign")));
            this.lblWarning.Visible = ((bool) (resources.GetObject("lblWarning.Visible")));
            // 
            // lblDate
            // 
            this.lblDate.AccessibleDescription = ((string) (resources.GetObject("lblDate.AccessibleDescription")));
            this.lblDate.AccessibleName = ((string) (resources.GetObject("lblDate.AccessibleName")));
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblDate.Anchor")));
            this.lblDate.AutoSize = ((bool) (resources.GetObject("lblDate.AutoSize")));
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblDate.Dock")));
            this.lblDate.Enabled = ((bool) (resources.GetObject("lblDate.Enabled")));
            this.lblDate.Font = ((System.Drawing.Font) (resources.GetObject("lblDate.Font")));
            this.lblDate.Image = ((System.Drawing.Image) (resources.GetObject("lblDate.Image")));
            this.lblDate.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblDate.ImageAlign")));
            this.lblDate.ImageIndex = ((int) (resources.GetObject("lblDate.ImageIndex")));
            this.lblDate.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblDate.ImeMode")));
            this.lblDate.Location = ((System.Drawing.Point) (resources.GetObject("lblDate.Location")));
            this.lblDate.Name = "lblDate";
            this.lblDate.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblDate.RightToLeft")));
            this.lblDate.Size = ((System.Drawing.Size) (resources.GetObject("lblDate.Size")));
            this.lblDate.TabIndex = ((int) (resources.GetObject("lblDate.TabIndex")));
            this.lblDate.Text = resources.GetString("lblDate.Text");
            this.lblDate.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblDate.TextAlign")));
            this.lblDate.Visible = ((bool) (resources.GetObject("lblDate.Visible")));
            // 
            // lblMem
            // 
            this.lblMem.AccessibleDescription = ((string) (resources.GetObject("lblMem.AccessibleDescription")));
            this.lblMem.AccessibleName = ((string) (resources.GetObject("lblMem.AccessibleName")));
            this.lblMem.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblMem.Anchor")));
            this.lblMem.AutoSize = ((bool) (resources.GetObject("lblMem.AutoSize")));
            this.lblMem.BackColor = System.Drawing.Color.Transparent;
            this.lblMem.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblMem.Dock")));
            this.lblMem.Enabled = ((bool) (resources.GetObject("lblMem.Enabled")));
            this.lblMem.Font = ((System.Drawing.Font) (resources.GetObject("lblMem.Font")));
            this.lblMem.Image = ((System.Drawing.Image) (resources.GetObject("lblMem.Image")));
            this.lblMem.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblMem.ImageAlign")));
            this.lblMem.ImageIndex = ((int) (resources.GetObject("lblMem.ImageIndex")));
            this.lblMem.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblMem.ImeMode")));
            this.lblMem.Location = ((System.Drawing.Point) (resources.GetObject("lblMem.Location")));
            this.lblMem.Name = "lblMem";
            this.lblMem.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblMem.RightToLeft")));
            this.lblMem.Size = ((System.Drawing.Size) (resources.GetObject("lblMem.Size")));
            this.lblMem.TabIndex = ((int) (resources.GetObject("lblMem.TabIndex")));
            this.lblMem.Text = resources.GetString("lblMem.Text");
            this.lblMem.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblMem.TextAlign")));
            this.lblMem.Visible = ((bool) (resources.GetObject("lblMem.Visible")));
            // 
            // lblId
            // 
            this.lblId.AccessibleDescription = ((string) (resources.GetObject("lblId.AccessibleDescription")));
            this.lblId.AccessibleName = ((string) (resources.GetObject("lblId.AccessibleName")));
            this.lblId.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblId.Anchor")));
            this.lblId.AutoSize = ((bool) (resources.GetObject("lblId.AutoSize")));
            this.lblId.BackColor = System.Drawing.Color.Transparent;
            this.lblId.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblId.Dock")));
            this.lblId.Enabled = ((bool) (resources.GetObject("lblId.Enabled")));
            this.lblId.Font = ((System.Drawing.Font) (resources.GetObject("lblId.Font")));
            this.lblId.Image = ((System.Drawing.Image) (resources.GetObject("lblId.Image")));
            this.lblId.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblId.ImageAlign")));
            this.lblId.ImageIndex = ((int) (resources.GetObject("lblId.ImageIndex")));
            this.lblId.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblId.ImeMode")));
            this.lblId.Location = ((System.Drawing.Point) (resources.GetObject("lblId.Location")));
            this.lblId.Name = "lblId";
            this.lblId.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblId.RightToLeft")));
            this.lblId.Size = ((System.Drawing.Size) (resources.GetObject("lblId.Size")));
            this.lblId.TabIndex = ((int) (resources.GetObject("lblId.TabIndex")));
            this.lblId.Text = resources.GetString("lblId.Text");
            this.lblId.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblId.TextAlign")));
            this.lblId.Visible = ((bool) (resources.GetObject("lblId.Visible")));
            // 
            // lblBat
            // 
            this.lblBat.AccessibleDescription = ((string) (resources.GetObject("lblBat.AccessibleDescription")));
            this.lblBat.AccessibleName = ((string) (resources.GetObject("lblBat.AccessibleName")));
            this.lblBat.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblBat.Anchor")));
            this.lblBat.AutoSize = ((bool) (resources.GetObject("lblBat.AutoSize")));
            this.lblBat.BackColor = System.Drawing.Color.Transparent;
            this.lblBat.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblBat.Dock")));
            this.lblBat.Enabled = ((bool) (resources.GetObject("lblBat.Enabled")));
            this.lblBat.Font = ((System.Drawing.Font) (resources.GetObject("lblBat.Font")));
            this.lblBat.Image = ((System.Drawing.Image) (resources.GetObject("lblBat.Image")));
            this.lblBat.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblBat.ImageAlign")));
            this.lblBat.ImageIndex = ((int) (resources.GetObject("lblBat.ImageIndex")));
            this.lblBat.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblBat.ImeMode")));
            this.lblBat.Location = ((System.Drawing.Point) (resources.GetObject("lblBat.Location")));
            this.lblBat.Name = "lblBat";
            this.lblBat.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblBat.RightToLeft")));
            this.lblBat.Size = ((System.Drawing.Size) (resources.GetObject("lblBat.Size")));
            this.lblBat.TabIndex = ((int) (resources.GetObject("lblBat.TabIndex")));
            this.lblBat.Text = resources.GetString("lblBat.Text");
            this.lblBat.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblBat.TextAlign")));
            this.lblBat.Visible = ((bool) (resources.GetObject("lblBat.Visible")));
            // 
            // cmbPowerOff
            // 
            this.cmbPowerOff.AccessibleDescription = ((string) (resources.GetObject("cmbPowerOff.AccessibleDescription")));
            this.cmbPowerOff.AccessibleName = ((string) (resources.GetObject("cmbPowerOff.AccessibleName")));
            this.cmbPowerOff.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("cmbPowerOff.Anchor")));
            this.cmbPowerOff.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("cmbPowerOff.BackgroundImage")));
            this.cmbPowerOff.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("cmbPowerOff.Dock")));
            this.cmbPowerOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerOff.Enabled = ((bool) (resources.GetObject("cmbPowerOff.Enabled")));
            this.cmbPowerOff.Font = ((System.Drawing.Font) (resources.GetObject("cmbPowerOff.Font")));
            this.cmbPowerOff.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("cmbPowerOff.ImeMode")));
            this.cmbPowerOff.IntegralHeight = ((bool) (resources.GetObject("cmbPowerOff.IntegralHeight")));
            this.cmbPowerOff.ItemHeight = ((int) (resources.GetObject("cmbPowerOff.ItemHeight")));
            this.cmbPowerOff.Location = ((System.Drawing.Point) (resources.GetObject("cmbPowerOff.Location")));
            this.cmbPowerOff.MaxDropDownItems = ((int) (resources.GetObject("cmbPowerOff.MaxDropDownItems")));
            this.cmbPowerOff.MaxLength = ((int) (resources.GetObject("cmbPowerOff.MaxLength")));
            this.cmbPowerOff.Name = "cmbPowerOff";
            this.cmbPowerOff.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("cmbPowerOff.RightToLeft")));
            this.cmbPowerOff.Size = ((System.Drawing.Size) (resources.GetObject("cmbPowerOff.Size")));
            this.cmbPowerOff.TabIndex = ((int) (resources.GetObject("cmbPowerOff.TabIndex")));
            this.cmbPowerOff.Text = resources.GetString("cmbPowerOff.Text");
            this.cmbPowerOff.Visible = ((bool) (resources.GetObject("cmbPowerOff.Visible")));
            this.cmbPowerOff.SelectedIndexChanged += new System.EventHandler(this.cmbPowerOff_SelectedIndexChanged);
            // 
            // lblPowerOff
            // 
            this.lblPowerOff.AccessibleDescription = ((string) (resources.GetObject("lblPowerOff.AccessibleDescription")));
            this.lblPowerOff.AccessibleName = ((string) (resources.GetObject("lblPowerOff.AccessibleName")));
            this.lblPowerOff.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblPowerOff.Anchor")));
            this.lblPowerOff.AutoSize = ((bool) (resources.GetObject("lblPowerOff.AutoSize")));
            this.lblPowerOff.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerOff.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblPowerOff.Dock")));
            this.lblPowerOff.Enabled = ((bool) (resources.GetObject("lblPowerOff.Enabled")));
            this.lblPowerOff.Font = ((System.Drawing.Font) (resources.GetObject("lblPowerOff.Font")));
            this.lblPowerOff.Image = ((System.Drawing.Image) (resources.GetObject("lblPowerOff.Image")));
            this.lblPowerOff.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblPowerOff.ImageAlign")));
            this.lblPowerOff.ImageIndex = ((int) (resources.GetObject("lblPowerOff.ImageIndex")));
            this.lblPowerOff.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblPowerOff.ImeMode")));
            this.lblPowerOff.Location = ((System.Drawing.Point) (resources.GetObject("lblPowerOff.Location")));
            this.lblPowerOff.Name = "lblPowerOff";
            this.lblPowerOff.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblPowerOff.RightToLeft")));
            this.lblPowerOff.Size = ((System.Drawing.Size) (resources.GetObject("lblPowerOff.Size")));
            this.lblPowerOff.TabIndex = ((int) (resources.GetObject("lblPowerOff.TabIndex")));
            this.lblPowerOff.Text = resources.GetString("lblPowerOff.Text");
            this.lblPowerOff.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblPowerOff.TextAlign")));
            this.lblPowerOff.Visible = ((bool) (resources.GetObject("lblPowerOff.Visible")));
            // 
            // Status
            // 
            this.AccessibleDescription = ((string) (resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string) (resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lblWarning,
                                                                          this.lblMem,
                                                                          this.lblDate,
                                                                          this.lblId,
                                                                          this.lblPowerOff,
                                                                          this.cmbPowerOff,
                                                                          this.lblBat});
            this.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("$this.Dock")));
            this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font) (resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point) (resources.GetObject("$this.Location")));
            this.Name = "Status";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size) (resources.GetObject("$this.Size")));
            this.TabIndex = ((int) (resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool) (resources.GetObject("$this.Visible")));
            this.ResumeLayout(false);
        }

		public void OnApply()
		{
		    SetAutoPowerOff((short) cmbPowerHelper.GetSelectedValue());
		}

		private void cmbPowerOff_SelectedIndexChanged(object sender, EventArgs e)
		{
		    // This runs again for each qualifying change; whether repeated subscriptions are
		    // merged depends on CAE.
		    if (CAE != null && cmbPowerOff.SelectedIndex != -1 && cmbPowerOff.Enabled)
		        CAE.SubscribeToApplyEvent(new ApplyEventHandler(OnApply));
		}
	}
}
