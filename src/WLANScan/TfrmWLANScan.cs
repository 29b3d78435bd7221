/*
 * Windows Forms window that shows WLAN scan results in two tree views, a read-only log box and a
 * connection-status picture, handing its actions to static Module1 helpers through unmanaged
 * pointers to shared structures. tmrStartUp ticks into OnStartUpTimer, which stops that timer,
 * stores this window's handle in the owner structure, runs DoLSUpdate and starts tmrLSUpdate. On
 * each tick tmrLSUpdate reads and clears refresh flags in the scan structure and redraws the
 * status pictures. tmrScanWlan counts m_dwScanCount down and refreshes when it reaches zero.
 * Buttons, link and checkboxes each call one handler method.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WLANScan
{
	public partial class TfrmWLANScan : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tree view passed to Module1 for tooltips, selection and the tool window; it is a
		/// separate field from the designer's tvWLANScan.
		/// </summary>
		public TreeView m_tvWLANScan;
		/// <summary>
		/// Scan state shared with Module1; the timers poll its iTreeRefresh, iWindowRefresh,
		/// iWLANRefreshON, iIsCurWLANConnect and iIsInternetConnect fields.
		/// </summary>
		unsafe public TWLANScanInt *m_pWLANScan;
		unsafe public TLSDragFiles *m_pLSDragFiles;
		unsafe public TLSStringList *m_pLSDragList;

		/// <summary>
		/// Reload value for m_dwScanCount once the countdown reaches zero.
		/// </summary>
		public uint m_dwScanTime;

		/// <summary>
		/// Decremented once per tmrScanWlan tick; with m_dwScanTime 3 the ticks go 3→2, 2→1, 1→0,
		/// then the fourth tick refreshes and reloads 3.
		/// </summary>
		public uint m_dwScanCount;
		public uint m_dwNotifyHandle;
		/// <summary>
		/// When true, tmrLSUpdate makes the animation play exactly while iWLANRefreshON is nonzero.
		/// </summary>
		public bool m_bcgAnimation;
		public bool m_bOnLSUpdate;
		public bool m_bStartUpTimer;
		public bool m_bFirstInit;

		unsafe public sbyte *m_pProductID;
		unsafe public sbyte *m_pUsrNam;

		/// <summary>
		/// Receives the handle that was in m_pLSOwner-&gt;wmd_hWnd before OnStartUpTimer overwrites
		/// it with this form's handle.
		/// </summary>
		unsafe public HWND__ *m_hWndParent;

		unsafe public TLSUserConfig *m_pLSUserConfig;
		unsafe public TLSErrHandler *m_pLSErrHandler;
		unsafe public TLSOwner *m_pLSOwner;

		unsafe public TLSSkin *m_pLSSkin;
		unsafe public TLSFile *m_pLSFile;

		unsafe public tag_TLSLngFil *m_pSelFiles;
		public uint m_dwSelFiles;

		public int m_iPopupX;
		public int m_iPopupY;

		public int m_iMouseX;
		public int m_iMouseY;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel pnlButton;
		private System.Windows.Forms.ToolStrip toolStripTop;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Panel pnlInfo;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Button btnReg;
		private System.Windows.Forms.LinkLabel linkHomepage;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnTwitter;
		private System.Windows.Forms.Button btnFacebook;
		private System.Windows.Forms.ToolStripButton toolStripButtonStartScan;
		private System.Windows.Forms.ToolStripButton toolStripButtonStartScanAndConnect;
		private System.Windows.Forms.ToolStripButton toolStripButtonConnect;
		private System.Windows.Forms.TreeView tvWLANScan;
		private System.Windows.Forms.TreeView tvWLANScan2;
		private System.Windows.Forms.ToolStripComboBox cmbScanTime;
		private System.Windows.Forms.Timer tmrScanWlan;
		private System.Windows.Forms.Timer tmrLSUpdate;
		private System.Windows.Forms.ImageList imageList;
        private CG.Animation.CGAnimation cgAnimation;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButtonHide;
		private System.Windows.Forms.RichTextBox reScanInfo;
        private System.Windows.Forms.PictureBox pictureBoxDisconnect;
        private System.Windows.Forms.PictureBox pictureBoxConnectInternet;
        private System.Windows.Forms.PictureBox pictureBoxConnect;
		private System.Windows.Forms.Label labelConnectStatus;
		private System.Windows.Forms.Panel panelCheckbox;
		private System.Windows.Forms.CheckBox chkIPConfig;
		private System.Windows.Forms.CheckBox chkOpenWLAN;
		private System.Windows.Forms.Panel pnlMain;
		public System.Windows.Forms.Timer tmrStartUp;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// One-time startup step run from tmrStartUp; always returns true.
		/// </summary>
		unsafe public bool OnStartUpTimer()
		{
			bool bResult;
			bResult = true;

			// Stopping first keeps later ticks from repeating the handle registration and the
			// "Ready!" log line.
			tmrStartUp.Stop();

			// With bAddFormFrame set, bmp_hWnd also gets this form's handle, but only if an owner
			// structure exists.
			if (m_pLSUserConfig->bAddFormFrame != 0)
			{
				if (null != m_pLSOwner)
				{
					IntPtr intPtr = this.Handle;
					m_pLSOwner->bmp_hWnd = (int)(intPtr.ToPointer());
				}
			}

			if (null != m_pLSOwner)
			{
				// Save the previous handle before replacing it, so it stays reachable through
				// m_hWndParent.
				m_hWndParent = (HWND__ *)m_pLSOwner->wmd_hWnd;
				IntPtr intPtr = this.Handle;
				m_pLSOwner->wmd_hWnd = (int)(intPtr.ToPointer());
			}

			// The second tree view copies the first's Enabled state here and again when the first
			// is re-enabled.
			tvWLANScan.Enabled = false;
			tvWLANScan2.Enabled = this.tvWLANScan.Enabled;
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.progressBar.Step = 10;
			this.progressBar.Value = 30;

			this.progressBar.Value = 90;
			tvWLANScan.Enabled = true;

			tvWLANScan2.Enabled = this.tvWLANScan.Enabled;
			reScanInfo.AppendText("Ready!" + "\n");
			reScanInfo.ScrollToCaret();

			DoLSUpdate();
			// Polling starts only after the first DoLSUpdate has filled the views.
			tmrLSUpdate.Enabled = true;

			this.progressBar.Value = 0;

			return bResult;
		}

		/// <summary>
		/// Performs no test and always returns true.
		/// </summary>
		unsafe public bool DoDesktopTest()
		{
			bool bResult = false;
			bResult = true;
			return bResult;
		}

		unsafe public bool OnFacebook()
		{
			bool bResult = false;

			// Opens the owner's link text and then calls YieldForWinXP with 100.
			bResult = Module1.Main_WebLink(m_pLSOwner, Module1.XLS_TXT_FACEBOOKLINK(m_pLSOwner), false);
			Module1.YieldForWinXP(100);

			return bResult;
		}

		unsafe public bool OnTwitter()
		{
			bool bResult = false;

			bResult = Module1.Main_WebLink(m_pLSOwner, Module1.XLS_TXT_TWITTERLINK(m_pLSOwner), false);
			Module1.YieldForWinXP(100);

			return bResult;
		}

		unsafe public bool OnHomepage()
		{
			bool bResult = true;
			// Opens the homepage only if bit 0 of iRefresh is set: 3 opens it, 2 does nothing and
			// still returns true.
			if(0 != (m_pLSUserConfig->iRefresh & 1) )
			{
				bResult = Module1.Main_WebLink(m_pLSOwner, null, true);
			}

			return bResult;
		}

		unsafe public bool OnReg()
		{
			bool bResult = false;
			bool bComfirm = true;
			// The dialog's result is what OnReg returns; the scan and button updates below run
			// whatever the user chose.
			bComfirm = Module1.Main_DialogRegistry(m_pLSOwner, 0, true, false);

			// Starts both scan modes only when no refresh is running and registration now checks
			// out.
			if((0 == m_pWLANScan->iWLANRefreshON) && Module1.XLS_IsRegOK(m_pLSOwner, m_pProductID, true) )
			{
				OnStartScan(null);
				OnStartScanAndConnect(null);
			}

			btnReg.Visible = !Module1.XLS_IsRegOK(m_pLSOwner, m_pProductID, true);

			bResult = bComfirm;
			return bResult;
		}

		unsafe public bool OnAbout()
		{
			bool bResult = false;

			bResult = Module1.Main_HelpAbout(m_pLSOwner, 0, Module1.XLS_TXT_BZN_WLANSCAN(m_pLSOwner), false);

			return bResult;
		}

		unsafe public bool OnHelp()
		{
			bool bResult = false;

			bResult = Module1.Main_WebLink(m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(m_pLSOwner, null), true);

			return bResult;
		}

		unsafe public bool OnUpdate()
		{
			bool bResult = false;

			// Tooltips are cleared before the refresh rebuilds the tree.
			Module1.Main_ClearToolTips(m_pWLANScan, m_tvWLANScan);
			bResult = DoLSUpdate();
			return bResult;
		}

		public bool OnCloseApp()
		{
			bool bResult = false;
			bResult = true;
			Close();
			return bResult;
		}

		unsafe public bool OnConnect(object Sender)
		{
			bool bResult = false;

			// Both scan buttons are disabled for the connect call, then set back to their saved
			// states rather than forced on.
			bool bOldStartScanAndConnect; 
			bool bOldStartScan; 
			bOldStartScanAndConnect = toolStripButtonStartScanAndConnect.Enabled;
			bOldStartScan = toolStripButtonStartScan.Enabled;

			toolStripButtonStartScan.Enabled = false;
			toolStripButtonStartScanAndConnect.Enabled = false;

			bResult = Module1.Main_WLAN_Connect(m_pWLANScan, null, tvWLANScan, toolStripButtonConnect, reScanInfo, this.chkIPConfig.Checked);

			toolStripButtonStartScan.Enabled = bOldStartScan;
			toolStripButtonStartScanAndConnect.Enabled = bOldStartScanAndConnect;

			return bResult;
		}


		/// <summary>
		/// OnMsgApp sees every message first; returning true means it was handled and the base
		/// window procedure is skipped.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (!OnMsgApp(m))
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Ignores the list and always returns true.
		/// </summary>
		unsafe public bool OnDropFiles(TLSStringList *pLSDropFiles)
		{
			bool bResult = false;
			bResult = true;

			return bResult;
		}




		/// <summary>
		/// ONDISPOSE_M runs only on explicit disposal; the finally block makes sure base disposal
		/// happens even if it throws.
		/// </summary>
		override protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ONDISPOSE_M();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmWLANScan));
			this.components = new System.ComponentModel.Container();
			this.tmrStartUp = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pnlButton = new System.Windows.Forms.Panel();
			this.panelCheckbox = new System.Windows.Forms.Panel();
			this.chkIPConfig = new System.Windows.Forms.CheckBox();
			this.chkOpenWLAN = new System.Windows.Forms.CheckBox();
			this.toolStripTop = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonStartScan = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonStartScanAndConnect = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonConnect = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmbScanTime = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.labelConnectStatus = new System.Windows.Forms.Label();
			this.pictureBoxDisconnect = new System.Windows.Forms.PictureBox();
			this.pictureBoxConnectInternet = new System.Windows.Forms.PictureBox();
			this.pictureBoxConnect = new System.Windows.Forms.PictureBox();
			this.reScanInfo = new System.Windows.Forms.RichTextBox();
			this.tvWLANScan2 = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.tvWLANScan = new System.Windows.Forms.TreeView();
			this.pnlInfo = new System.Windows.Forms.Panel();
            this.cgAnimation = new CG.Animation.CGAnimation();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.btnReg = new System.Windows.Forms.Button();
			this.linkHomepage = new System.Windows.Forms.LinkLabel();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnTwitter = new System.Windows.Forms.Button();
			this.btnFacebook = new System.Windows.Forms.Button();
			this.tmrScanWlan = new System.Windows.Forms.Timer(this.components);
			this.tmrLSUpdate = new System.Windows.Forms.Timer(this.components);
			this.pnlButton.SuspendLayout();
			this.panelCheckbox.SuspendLayout();
			this.toolStripTop.SuspendLayout();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisconnect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectInternet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnect)).BeginInit();
			this.pnlInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tmrStartUp
			// 
			this.tmrStartUp.Tick += new System.EventHandler(this.tmrStartUp_Tick);
			// 
			// pnlButton
			// 
			this.pnlButton.AutoSize = true;
			this.pnlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlButton.Controls.Add(this.panelCheckbox);
			this.pnlButton.Controls.Add(this.toolStripTop);
			this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButton.Location = new System.Drawing.Point(0, 0);
			this.pnlButton.Name = "pnlButton";
			this.pnlButton.Size = new System.Drawing.Size(934, 55);
			this.pnlButton.TabIndex = 1;
			// 
			// panelCheckbox
			// 
			this.panelCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelCheckbox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.panelCheckbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelCheckbox.Controls.Add(this.chkIPConfig);
			this.panelCheckbox.Controls.Add(this.chkOpenWLAN);
			this.panelCheckbox.Location = new System.Drawing.Point(672, 2);
			this.panelCheckbox.Name = "panelCheckbox";
			this.panelCheckbox.Size = new System.Drawing.Size(259, 50);
			this.panelCheckbox.TabIndex = 4;
			// 
			// chkIPConfig
			// 
			this.chkIPConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkIPConfig.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.chkIPConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.chkIPConfig.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.chkIPConfig.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
			this.chkIPConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.chkIPConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.chkIPConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIPConfig.Location = new System.Drawing.Point(16, 26);
			this.chkIPConfig.Name = "chkIPConfig";
			this.chkIPConfig.Size = new System.Drawing.Size(222, 17);
			this.chkIPConfig.TabIndex = 4;
			this.chkIPConfig.Text = "1TCP / IP - Konfiguration anpassen";
			this.chkIPConfig.UseVisualStyleBackColor = false;
			this.chkIPConfig.CheckedChanged += new System.EventHandler(this.chkIPConfig_CheckedChanged);
			// 
			// chkOpenWLAN
			// 
			this.chkOpenWLAN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkOpenWLAN.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.chkOpenWLAN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.chkOpenWLAN.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.chkOpenWLAN.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
			this.chkOpenWLAN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.chkOpenWLAN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.chkOpenWLAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkOpenWLAN.Location = new System.Drawing.Point(16, 6);
			this.chkOpenWLAN.Name = "chkOpenWLAN";
			this.chkOpenWLAN.Size = new System.Drawing.Size(222, 17);
			this.chkOpenWLAN.TabIndex = 3;
			this.chkOpenWLAN.Text = "1Nur freie WLAN-Netze scannen";
			this.chkOpenWLAN.UseVisualStyleBackColor = false;
			this.chkOpenWLAN.CheckedChanged += new System.EventHandler(this.chkOpenWLAN_CheckedChanged);
			// 
			// toolStripTop
			// 
			this.toolStripTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripTop.BackgroundImage")));
			this.toolStripTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTop.ImageScalingSize = new System.Drawing.Size(32, 32);
			System.Windows.Forms.ToolStripItem[] toolStripTop_ITEMS =
				{
					this.toolStripButtonClose,
					this.toolStripSeparator2,
					this.toolStripButtonStartScan,
					this.toolStripButtonStartScanAndConnect,
					this.toolStripButtonConnect,
					this.toolStripButtonHide,
					this.toolStripSeparator1,
					this.cmbScanTime,
					this.toolStripSeparator3};
			this.toolStripTop.Items.AddRange(toolStripTop_ITEMS);
			this.toolStripTop.Location = new System.Drawing.Point(0, 0);
			this.toolStripTop.Name = "toolStripTop";
			this.toolStripTop.Size = new System.Drawing.Size(934, 54);
			this.toolStripTop.TabIndex = 0;
			// 
			// toolStripButtonClose
			// 
			this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(127, 51);
			this.toolStripButtonClose.Text = "1toolStripButtonClose";
			this.toolStripButtonClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButtonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 54);
			// 
			// toolStripButtonStartScan
			// 
			this.toolStripButtonStartScan.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStartScan.Image")));
			this.toolStripButtonStartScan.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripButtonStartScan.Name = "toolStripButtonStartScan";
			this.toolStripButtonStartScan.Size = new System.Drawing.Size(98, 51);
			this.toolStripButtonStartScan.Text = "toolStripButton1";
			this.toolStripButtonStartScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonStartScan.Click += new System.EventHandler(this.toolStripButtonStartScan_Click);
			// 
			// toolStripButtonStartScanAndConnect
			// 
			this.toolStripButtonStartScanAndConnect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStartScanAndConnect.Image")));
			this.toolStripButtonStartScanAndConnect.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripButtonStartScanAndConnect.Name = "toolStripButtonStartScanAndConnect";
			this.toolStripButtonStartScanAndConnect.Size = new System.Drawing.Size(98, 51);
			this.toolStripButtonStartScanAndConnect.Text = "toolStripButton2";
			this.toolStripButtonStartScanAndConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonStartScanAndConnect.Click += new System.EventHandler(this.toolStripButtonStartScanAndConnect_Click);
			// 
			// toolStripButtonConnect
			// 
			this.toolStripButtonConnect.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolStripButtonConnect.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripButtonConnect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonConnect.Image")));
			this.toolStripButtonConnect.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripButtonConnect.Name = "toolStripButtonConnect";
			this.toolStripButtonConnect.Size = new System.Drawing.Size(98, 51);
			this.toolStripButtonConnect.Text = "toolStripButton3";
			this.toolStripButtonConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonConnect.Click += new System.EventHandler(this.toolStripButtonConnect_Click);
			// 
			// toolStripButtonHide
			// 
			this.toolStripButtonHide.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolStripButtonHide.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHide.Image")));
			this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripButtonHide.Name = "toolStripButtonHide";
			this.toolStripButtonHide.Size = new System.Drawing.Size(98, 51);
			this.toolStripButtonHide.Text = "toolStripButton4";
			this.toolStripButtonHide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
			// 
			// cmbScanTime
			// 
			this.cmbScanTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.cmbScanTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbScanTime.Name = "cmbScanTime";
			this.cmbScanTime.Size = new System.Drawing.Size(80, 54);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 54);
			// 
			// progressBar
			// 
			this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.progressBar.Location = new System.Drawing.Point(0, 55);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(934, 10);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 2;
			// 
			// pnlMain
			// 
			this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlMain.Controls.Add(this.labelConnectStatus);
			this.pnlMain.Controls.Add(this.pictureBoxDisconnect);
			this.pnlMain.Controls.Add(this.pictureBoxConnectInternet);
			this.pnlMain.Controls.Add(this.pictureBoxConnect);
			this.pnlMain.Controls.Add(this.reScanInfo);
			this.pnlMain.Controls.Add(this.tvWLANScan2);
			this.pnlMain.Controls.Add(this.tvWLANScan);
			this.pnlMain.Controls.Add(this.pnlInfo);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 65);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(934, 397);
			this.pnlMain.TabIndex = 3;
			// 
			// labelConnectStatus
			// 
			this.labelConnectStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelConnectStatus.BackColor = System.Drawing.Color.Black;
			this.labelConnectStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labelConnectStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelConnectStatus.ForeColor = System.Drawing.Color.Red;
			this.labelConnectStatus.Location = new System.Drawing.Point(594, 299);
			this.labelConnectStatus.Name = "labelConnectStatus";
			this.labelConnectStatus.Size = new System.Drawing.Size(241, 18);
			this.labelConnectStatus.TabIndex = 11;
			this.labelConnectStatus.Text = "1Verbunden zu...";
			this.labelConnectStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pictureBoxDisconnect
			// 
			this.pictureBoxDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxDisconnect.BackColor = System.Drawing.Color.Black;
			this.pictureBoxDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDisconnect.Image")));
			this.pictureBoxDisconnect.Location = new System.Drawing.Point(500, 215);
			this.pictureBoxDisconnect.Name = "pictureBoxDisconnect";
			this.pictureBoxDisconnect.Size = new System.Drawing.Size(434, 107);
			this.pictureBoxDisconnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDisconnect.TabIndex = 10;
			this.pictureBoxDisconnect.TabStop = false;
			// 
			// pictureBoxConnectInternet
			// 
			this.pictureBoxConnectInternet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxConnectInternet.BackColor = System.Drawing.Color.Black;
			this.pictureBoxConnectInternet.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxConnectInternet.Image")));
			this.pictureBoxConnectInternet.Location = new System.Drawing.Point(500, 215);
			this.pictureBoxConnectInternet.Name = "pictureBoxConnectInternet";
			this.pictureBoxConnectInternet.Size = new System.Drawing.Size(434, 107);
			this.pictureBoxConnectInternet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxConnectInternet.TabIndex = 9;
			this.pictureBoxConnectInternet.TabStop = false;
			this.pictureBoxConnectInternet.Visible = false;
			// 
			// pictureBoxConnect
			// 
			this.pictureBoxConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxConnect.BackColor = System.Drawing.Color.Black;
			this.pictureBoxConnect.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxConnect.Image")));
			this.pictureBoxConnect.Location = new System.Drawing.Point(500, 215);
			this.pictureBoxConnect.Name = "pictureBoxConnect";
			this.pictureBoxConnect.Size = new System.Drawing.Size(434, 107);
			this.pictureBoxConnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxConnect.TabIndex = 8;
			this.pictureBoxConnect.TabStop = false;
			this.pictureBoxConnect.Visible = false;
			// 
			// reScanInfo
			// 
			this.reScanInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.reScanInfo.BackColor = System.Drawing.Color.Ivory;
			this.reScanInfo.Location = new System.Drawing.Point(500, 0);
			this.reScanInfo.Name = "reScanInfo";
			this.reScanInfo.ReadOnly = true;
			this.reScanInfo.Size = new System.Drawing.Size(434, 213);
			this.reScanInfo.TabIndex = 7;
			this.reScanInfo.Text = "";
			// 
			// tvWLANScan2
			// 
			this.tvWLANScan2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvWLANScan2.ImageIndex = 0;
			this.tvWLANScan2.ImageList = this.imageList;
			this.tvWLANScan2.Location = new System.Drawing.Point(0, 0);
			this.tvWLANScan2.Name = "tvWLANScan2";
			this.tvWLANScan2.SelectedImageIndex = 0;
			this.tvWLANScan2.Size = new System.Drawing.Size(500, 323);
			this.tvWLANScan2.StateImageList = this.imageList;
			this.tvWLANScan2.TabIndex = 6;
			this.tvWLANScan2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvWLANScan2_DrawNode);
			this.tvWLANScan2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvWLANScan2_AfterSelect);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "WLAN0.bmp");
			this.imageList.Images.SetKeyName(1, "WLAN1.bmp");
			this.imageList.Images.SetKeyName(2, "WLAN2.bmp");
			this.imageList.Images.SetKeyName(3, "WLAN3.bmp");
			this.imageList.Images.SetKeyName(4, "WLAN4.bmp");
			this.imageList.Images.SetKeyName(5, "WLAN5.bmp");
			this.imageList.Images.SetKeyName(6, "WLAN6.bmp");
			this.imageList.Images.SetKeyName(7, "WLAN7.bmp");
			this.imageList.Images.SetKeyName(8, "WLAN8.bmp");
			this.imageList.Images.SetKeyName(9, "WLAN9.bmp");
			this.imageList.Images.SetKeyName(10, "WLAN10.bmp");
			this.imageList.Images.SetKeyName(11, "WLAN11.bmp");
			this.imageList.Images.SetKeyName(12, "WLAN12.bmp");
			this.imageList.Images.SetKeyName(13, "WLAN13.bmp");
			this.imageList.Images.SetKeyName(14, "WLAN14.bmp");
			this.imageList.Images.SetKeyName(15, "WLAN15.bmp");
			this.imageList.Images.SetKeyName(16, "WLAN16.bmp");
			this.imageList.Images.SetKeyName(17, "WLAN17.bmp");
			this.imageList.Images.SetKeyName(18, "WLAN18.bmp");
			// 
			// tvWLANScan
			// 
			this.tvWLANScan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvWLANScan.ImageIndex = 0;
			this.tvWLANScan.ImageList = this.imageList;
			this.tvWLANScan.Location = new System.Drawing.Point(0, 0);
			this.tvWLANScan.Name = "tvWLANScan";
			this.tvWLANScan.SelectedImageIndex = 0;
			this.tvWLANScan.Size = new System.Drawing.Size(500, 323);
			this.tvWLANScan.StateImageList = this.imageList;
			this.tvWLANScan.TabIndex = 5;
			this.tvWLANScan.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvWLANScan2_DrawNode);
			this.tvWLANScan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvWLANScan_AfterSelect);
			// 
			// pnlInfo
			// 
			this.pnlInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.pnlInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlInfo.BackgroundImage")));
			this.pnlInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlInfo.Controls.Add(this.cgAnimation);
			this.pnlInfo.Controls.Add(this.btnUpdate);
			this.pnlInfo.Controls.Add(this.btnHelp);
			this.pnlInfo.Controls.Add(this.btnAbout);
			this.pnlInfo.Controls.Add(this.btnReg);
			this.pnlInfo.Controls.Add(this.linkHomepage);
			this.pnlInfo.Controls.Add(this.lblInfo);
			this.pnlInfo.Controls.Add(this.btnTwitter);
			this.pnlInfo.Controls.Add(this.btnFacebook);
			this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlInfo.Location = new System.Drawing.Point(0, 323);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new System.Drawing.Size(934, 74);
			this.pnlInfo.TabIndex = 1;
			// 
			// cgAnimation
			// 
			this.cgAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cgAnimation.AutoPlay = false;
			this.cgAnimation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.cgAnimation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cgAnimation.FileName = null;
			this.cgAnimation.Location = new System.Drawing.Point(12, 6);
			this.cgAnimation.Name = "cgAnimation";
			this.cgAnimation.Size = new System.Drawing.Size(60, 60);
			this.cgAnimation.TabIndex = 8;
			this.cgAnimation.TabStop = false;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
			this.btnUpdate.Location = new System.Drawing.Point(899, 5);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(32, 32);
			this.btnUpdate.TabIndex = 7;
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
			this.btnHelp.Location = new System.Drawing.Point(866, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(32, 32);
			this.btnHelp.TabIndex = 6;
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAbout.Image = ((System.Drawing.Image)(resources.GetObject("btnAbout.Image")));
			this.btnAbout.Location = new System.Drawing.Point(833, 5);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(32, 32);
			this.btnAbout.TabIndex = 5;
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// btnReg
			// 
			this.btnReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnReg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnReg.Image = ((System.Drawing.Image)(resources.GetObject("btnReg.Image")));
			this.btnReg.Location = new System.Drawing.Point(800, 5);
			this.btnReg.Name = "btnReg";
			this.btnReg.Size = new System.Drawing.Size(32, 32);
			this.btnReg.TabIndex = 4;
			this.btnReg.UseVisualStyleBackColor = true;
			this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
			// 
			// linkHomepage
			// 
			this.linkHomepage.AutoSize = true;
			this.linkHomepage.Location = new System.Drawing.Point(80, 51);
			this.linkHomepage.Name = "linkHomepage";
			this.linkHomepage.Size = new System.Drawing.Size(81, 13);
			this.linkHomepage.TabIndex = 3;
			this.linkHomepage.TabStop = true;
			this.linkHomepage.Text = "1linkHomepage";
			this.linkHomepage.Click += new System.EventHandler(this.linkHomepage_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblInfo.Location = new System.Drawing.Point(80, 6);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(608, 40);
			this.lblInfo.TabIndex = 2;
			this.lblInfo.Text = "1Info";
			// 
			// btnTwitter
			// 
			this.btnTwitter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTwitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTwitter.BackgroundImage")));
			this.btnTwitter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnTwitter.Location = new System.Drawing.Point(811, 44);
			this.btnTwitter.Name = "btnTwitter";
			this.btnTwitter.Size = new System.Drawing.Size(120, 25);
			this.btnTwitter.TabIndex = 1;
			this.btnTwitter.UseVisualStyleBackColor = true;
			this.btnTwitter.Click += new System.EventHandler(this.btnTwitter_Click);
			// 
			// btnFacebook
			// 
			this.btnFacebook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFacebook.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFacebook.BackgroundImage")));
			this.btnFacebook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnFacebook.Location = new System.Drawing.Point(694, 44);
			this.btnFacebook.Name = "btnFacebook";
			this.btnFacebook.Size = new System.Drawing.Size(120, 25);
			this.btnFacebook.TabIndex = 0;
			this.btnFacebook.UseVisualStyleBackColor = true;
			this.btnFacebook.Click += new System.EventHandler(this.btnFacebook_Click);
			// 
			// tmrScanWlan
			// 
			this.tmrScanWlan.Interval = 1000;
			this.tmrScanWlan.Tick += new System.EventHandler(this.tmrScanWlan_Tick);
			// 
			// tmrLSUpdate
			// 
			this.tmrLSUpdate.Tick += new System.EventHandler(this.tmrLSUpdate_Tick);
			// 
			// TfrmWLANScan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(934, 462);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.pnlButton);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TfrmWLANScan";
			this.Text = "TfrmWLANScan";
			this.Shown += new System.EventHandler(this.TfrmWLANScan_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TfrmWLANScan_FormClosed);
			this.pnlButton.ResumeLayout(false);
			this.pnlButton.PerformLayout();
			this.panelCheckbox.ResumeLayout(false);
			this.toolStripTop.ResumeLayout(false);
			this.toolStripTop.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisconnect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectInternet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnect)).EndInit();
			this.pnlInfo.ResumeLayout(false);
			this.pnlInfo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Each tick runs the startup step, which stops this timer.
		/// </summary>
		private void tmrStartUp_Tick(object sender, System.EventArgs e)
		{
			OnStartUpTimer();
		}


		/// <summary>
		/// The Shown event hands off to OnShowApp.
		/// </summary>
		private void TfrmWLANScan_Shown(object sender, System.EventArgs e)
		{
			OnShowApp();
		}

		private void btnFacebook_Click(object sender, System.EventArgs e)
		{
			OnFacebook();
		}

		private void btnTwitter_Click(object sender, System.EventArgs e)
		{
			OnTwitter();
		}

		private void linkHomepage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OnHomepage();
		}

		private void btnReg_Click(object sender, System.EventArgs e)
		{
			OnReg();
		}

		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			OnAbout();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			OnHelp();
		}

		private void toolStripButtonClose_Click(object sender, System.EventArgs e)
		{
			OnCloseApp();
		}

		/// <summary>
		/// After the form closes, OnClosedApp runs.
		/// </summary>
		private void TfrmWLANScan_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			OnClosedApp();
		}

		/// <summary>
		/// The link's plain Click event is what InitializeComponent wires to OnHomepage.
		/// </summary>
		private void linkHomepage_Click(object sender, System.EventArgs e)
		{
			OnHomepage();
		}

		private void toolStripButtonStartScan_Click(object sender, System.EventArgs e)
		{
			OnStartScan(sender);
		}

		private void toolStripButtonStartScanAndConnect_Click(object sender, System.EventArgs e)
		{
			OnStartScanAndConnect(sender);
		}

		private void toolStripButtonConnect_Click(object sender, System.EventArgs e)
		{
			OnConnect(sender);
		}

		/// <summary>
		/// The timer is off while the tick runs and is switched back on at the end only while a
		/// refresh is active, so it stops by itself once iWLANRefreshON drops to zero.
		/// </summary>
		unsafe private void tmrScanWlan_Tick(object sender, System.EventArgs e)
		{
			tmrScanWlan.Enabled = false;

			if(0 < m_dwScanCount)
			{
				m_dwScanCount--;
			}
			else
			{
				DoLSUpdate();
				m_dwScanCount = m_dwScanTime;
			}

			// Manual update is allowed only when no refresh is running.
			btnUpdate.Enabled = (0 == m_pWLANScan->iWLANRefreshON);
			if(0 == m_pWLANScan->iWLANRefreshON)
			{	
				OnStartScan(null);
				OnStartScanAndConnect(null);
			}

			tmrScanWlan.Enabled = (0 != m_pWLANScan->iWLANRefreshON);
		}


		/// <summary>
		/// Disabled on entry and re-enabled on exit, so ticks cannot overlap while DoLSUpdate runs.
		/// </summary>
		unsafe private void tmrLSUpdate_Tick(object sender, System.EventArgs e)
		{
			tmrLSUpdate.Enabled = false;

			// The flag is cleared before updating, so a request raised during DoLSUpdate is caught
			// on the next tick instead of being lost.
			if((null != m_pWLANScan) && (0 != m_pWLANScan->iTreeRefresh) )
			{
				/// Reset it immediately!
				m_pWLANScan->iTreeRefresh = 0;

				DoLSUpdate();
			}

			// This flag is cleared but triggers nothing here.
			if((null != m_pWLANScan) && (0 != m_pWLANScan->iWindowRefresh) )
			{
				/// Reset it immediately!
				m_pWLANScan->iWindowRefresh = 0;
			}

			if(true == m_bcgAnimation)
			{
				cgAnimation.AutoPlay = (0 != m_pWLANScan->iWLANRefreshON);
			}

			bool bDisconnect;
			bool bConnect;
			bool bConnectInternet;
			// Exactly one picture is shown: disconnected when iIsCurWLANConnect is 0, connect when
			// connected without internet, connectInternet when both are nonzero; the label text
			// follows that picture.
			if(null != m_pWLANScan)
			{
				bDisconnect = (0 == m_pWLANScan->iIsCurWLANConnect);
				pictureBoxDisconnect.Visible = bDisconnect;

				bConnect = ((0 != m_pWLANScan->iIsCurWLANConnect) && (0 == m_pWLANScan->iIsInternetConnect) );
				pictureBoxConnect.Visible = bConnect;

				bConnectInternet = ((0 != m_pWLANScan->iIsCurWLANConnect) && (0 != m_pWLANScan->iIsInternetConnect) );
				pictureBoxConnectInternet.Visible = bConnectInternet;

				if(pictureBoxDisconnect.Visible)
				{
					labelConnectStatus.Text = "Disconnected!";
				}
				else if(pictureBoxConnect.Visible)
				{
					labelConnectStatus.Text = "Connected!";
				}
				else if(pictureBoxConnectInternet.Visible)
				{
					labelConnectStatus.Text = "Connected and Online!";
				}
			}

			/// Set it for enable again!
			tmrLSUpdate.Enabled = true;
		}

		/// <summary>
		/// Both trees pass m_tvWLANScan to Main_AfterSelect, not the tree that raised the event.
		/// </summary>
		unsafe private void tvWLANScan2_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			Module1.Main_AfterSelect(m_pWLANScan, this.m_tvWLANScan, toolStripButtonConnect, toolStripButtonHide);
		}

		unsafe private void tvWLANScan_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			Module1.Main_AfterSelect(m_pWLANScan, this.m_tvWLANScan, toolStripButtonConnect, toolStripButtonHide);		
		}

		/// <summary>
		/// Changing either checkbox refreshes the view; OnConnect also reads chkIPConfig directly.
		/// </summary>
		private void chkOpenWLAN_CheckedChanged(object sender, System.EventArgs e)
		{
			DoLSUpdate();
		}

		private void chkIPConfig_CheckedChanged(object sender, System.EventArgs e)
		{
			DoLSUpdate();
		}


		/// <summary>
		/// The Hide button opens the tool window with the tree and the log box.
		/// </summary>
		unsafe private void toolStripButtonHide_Click(object sender, System.EventArgs e)
		{
			Module1.Main_ToolWindow(m_pWLANScan, this.m_tvWLANScan, reScanInfo);
		}

		/// <summary>
		/// Both trees use this DrawNode handler; it draws nothing.
		/// </summary>
		private void tvWLANScan2_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
		{

		}
	}
}
