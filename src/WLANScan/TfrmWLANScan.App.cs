using System;
using System.Windows.Forms;

namespace WLANScan
{
	public partial class TfrmWLANScan
	{
		private LSMessageFilter m_LSMessageFilter;

		/// <summary>
		/// Creates the native state the window works on: the LS owner, the user configuration, the
		/// scan state with the WLAN client, the notify thread and the dropped-files filter.
		/// </summary>
		unsafe public TfrmWLANScan()
		{
			InitializeComponent();

			bool bNew = false;
			m_pLSOwner = Module1.GetLSOwnerHandle(m_pProductID, null, &bNew, false, m_pUsrNam);
			m_pLSUserConfig = Module1.TLSUserConfigConstruct((TLSUserConfig *)Module1.@new((uint)sizeof(TLSUserConfig)));
			m_pWLANScan = (TWLANScanInt *)Module1.@new((uint)sizeof(TWLANScanInt));
			Module1.memset(m_pWLANScan, 0, (uint)sizeof(TWLANScanInt));
			m_pWLANScan->pLSOwner = m_pLSOwner;

			m_tvWLANScan = tvWLANScan;
			m_tvWLANScan.BringToFront();
			m_tvWLANScan.ShowNodeToolTips = true;

			Module1.Main_WLAN_Open(m_pWLANScan);
			fixed (uint *pdwNotifyHandle = &m_dwNotifyHandle)
			{
				Module1.DoCreateLSNotifyThread(m_pLSOwner, Module1.notifyEventProc, m_pWLANScan, pdwNotifyHandle);
			}

			m_LSMessageFilter = new LSMessageFilter(this, m_pLSOwner);
			Application.AddMessageFilter(m_LSMessageFilter);
		}

		/// <summary>
		/// Fills the placeholder texts from the language functions and the scan-time list, then
		/// starts the one-shot start-up timer.
		/// </summary>
		unsafe public bool OnShowApp()
		{
			this.Text = new string(Module1.XLS_PROGRAM_NAME(m_pLSOwner, null));
			toolStripButtonClose.Text = new string(Module1.XLS_BTN_SCHLIESSEN(m_pLSOwner));
			toolStripButtonStartScan.Text = new string(Module1.XLS_BTN_SCAN_START(m_pLSOwner));
			toolStripButtonConnect.Text = new string(Module1.XLS_BTN_CONNECT(m_pLSOwner));
			toolStripButtonHide.Text = new string(Module1.XLS_TXT_AUSBLENDEN(m_pLSOwner));
			chkIPConfig.Text = new string(Module1.XLS_TXT_MODIFY_TCPIPCONFIG(m_pLSOwner));
			chkOpenWLAN.Text = new string(Module1.XLS_TXT_ONLY_OPEN_WLANSCAN(m_pLSOwner));
			lblInfo.Text = new string(Module1.XLS_INFO_WLANSCANNER(m_pLSOwner));
			linkHomepage.Text = new string(Module1.XLS_HTTP_ANBIETER(m_pLSOwner, null));
			toolTip.SetToolTip(btnHelp, new string(Module1.XLS_BTN_HELP(m_pLSOwner)));
			toolTip.SetToolTip(btnAbout, new string(Module1.XLS_BTN_ABOUT(m_pLSOwner)));
			toolTip.SetToolTip(btnUpdate, new string(Module1.XLS_BTN_UPDATEVIEW(m_pLSOwner)));
			toolTip.SetToolTip(btnReg, new string(Module1.XLS_BTN_LIZENZ_NOW(m_pLSOwner)));
			toolStripButtonConnect.Enabled = false;
			toolStripButtonHide.Enabled = false;

			// Scan intervals in seconds.
			cmbScanTime.Items.AddRange(new object[] { "1", "2", "5", "10", "30", "60" });
			cmbScanTime.SelectedIndexChanged += (sender, e) => m_dwScanTime = uint.Parse(cmbScanTime.Text);
			cmbScanTime.SelectedIndex = 2;

			m_bcgAnimation = true;
			tmrStartUp.Start();
			return true;
		}

		/// <summary>
		/// Rescans and lists what the adapter finds in m_tvWLANScan. This listing consumes the tree
		/// refresh that Main_WLAN_Refresh raises and the pending refresh (byte 4835) that the
		/// notifications raise.
		/// </summary>
		unsafe public bool DoLSUpdate()
		{
			if (m_bOnLSUpdate || null == m_pWLANScan)
			{
				return false;
			}
			m_bOnLSUpdate = true;
			try
			{
				bool bResult = Module1.Main_WLAN_Refresh(m_pWLANScan, true);
				m_pWLANScan->iTreeRefresh = 0;
				((byte *)m_pWLANScan)[4835] = 0;

				TreeNode strongestOpen = Module1.Main_ListNetworks(m_pWLANScan, m_tvWLANScan, chkOpenWLAN.Checked, reScanInfo);
				reScanInfo.ScrollToCaret();
				// Scan and connect: while not connected, the strongest open network is connected.
				if ((0 != m_pWLANScan->iScanAndConnectON) && (0 == m_pWLANScan->iIsCurWLANConnect) && (null != strongestOpen))
				{
					Module1.Main_WLAN_Connect(m_pWLANScan, strongestOpen, m_tvWLANScan, toolStripButtonConnect, reScanInfo, chkIPConfig.Checked);
				}
				return bResult;
			}
			finally
			{
				m_bOnLSUpdate = false;
			}
		}

		/// <summary>
		/// From the button it switches scanning on or off; with a null sender it goes on only where
		/// scanning is switched on.
		/// </summary>
		unsafe public bool OnStartScan(object sender)
		{
			if (null != sender)
			{
				m_pWLANScan->iWLANRefreshON = (0 == m_pWLANScan->iWLANRefreshON) ? 1 : 0;
			}
			bool bOn = (0 != m_pWLANScan->iWLANRefreshON);
			toolStripButtonStartScan.Text = new string(bOn ? Module1.XLS_BTN_SCAN_STOP(m_pLSOwner) : Module1.XLS_BTN_SCAN_START(m_pLSOwner));
			m_dwScanCount = 0;
			tmrScanWlan.Enabled = bOn;
			btnUpdate.Enabled = !bOn;
			return bOn;
		}

		/// <summary>
		/// From the button it switches scan-and-connect on or off, switching scanning on with it;
		/// with a null sender it goes on only where it is switched on.
		/// </summary>
		unsafe public bool OnStartScanAndConnect(object sender)
		{
			if (null != sender)
			{
				m_pWLANScan->iScanAndConnectON = (0 == m_pWLANScan->iScanAndConnectON) ? 1 : 0;
			}
			bool bOn = (0 != m_pWLANScan->iScanAndConnectON);
			toolStripButtonStartScanAndConnect.Checked = bOn;
			if (bOn && (0 == m_pWLANScan->iWLANRefreshON))
			{
				OnStartScan(toolStripButtonStartScan);
			}
			return bOn;
		}

		public bool OnMsgApp(Message m)
		{
			return false;
		}

		unsafe public bool OnClosedApp()
		{
			tmrStartUp.Stop();
			tmrScanWlan.Stop();
			tmrLSUpdate.Stop();
			cgAnimation.AutoPlay = false;
			if (null != m_pWLANScan)
			{
				m_pWLANScan->iWLANRefreshON = 0;
				m_pWLANScan->iScanAndConnectON = 0;
			}
			return true;
		}

		/// <summary>
		/// Frees the native state once: each pointer is cleared after it is freed.
		/// </summary>
		unsafe public void ONDISPOSE_M()
		{
			OnClosedApp();
			if (null != m_LSMessageFilter)
			{
				Application.RemoveMessageFilter(m_LSMessageFilter);
				m_LSMessageFilter.Dispose();
				m_LSMessageFilter = null;
			}
			if (null != m_pLSOwner)
			{
				fixed (uint *pdwNotifyHandle = &m_dwNotifyHandle)
				{
					Module1.DoCloseLSNotifyThread(m_pLSOwner, pdwNotifyHandle);
				}
			}
			if (null != m_pWLANScan)
			{
				Module1.ClearTreeView(m_pWLANScan, m_tvWLANScan, null);
				Module1.Main_WLAN_Close(m_pWLANScan);
				Module1.FreeMemory(m_pWLANScan);
				m_pWLANScan = null;
			}
			Module1.FreeMemory(m_pLSUserConfig);
			m_pLSUserConfig = null;
			if (null != m_pLSOwner)
			{
				Module1.LSOwner_Del(m_pLSOwner);
				m_pLSOwner = null;
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			OnUpdate();
		}
	}
}
