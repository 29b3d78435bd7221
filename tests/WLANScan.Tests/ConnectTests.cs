/*
 * Drives the scanner window through its connect paths. Start opens the window with the given
 * networks, each described by one string with fields separated by semicolons. The tests then
 * assert on button states, the info box text and the flags in the native scan block. Each window
 * is disposed when its test ends.
 */
using System.Windows.Forms;
using WLANScan;
using Xunit;
using static Harness;

/// <summary>Select, connect and disconnect, TCP/IP renewal, scan and connect, hide.</summary>
public unsafe class ConnectTests
{
    [Fact]
    public void Selecting_a_network_enables_Connect_and_Hide_and_the_adapter_disables_them()
    {
        using (TfrmWLANScan form = Start("SelectNet;80;open"))
        {
            ToolStripButton connect = Get<ToolStripButton>(form, "toolStripButtonConnect");
            ToolStripButton hide = Get<ToolStripButton>(form, "toolStripButtonHide");
            form.m_tvWLANScan.SelectedNode = Network(form, "SelectNet");
            Assert.True(connect.Enabled && hide.Enabled);
            Assert.Equal("XLS_BTN_CONNECT", connect.Text);
            // Nodes[0] is the adapter node, whose tag is no TWLANItem, so both buttons are
            // disabled.
            form.m_tvWLANScan.SelectedNode = form.m_tvWLANScan.Nodes[0];
            Assert.False(connect.Enabled || hide.Enabled);
        }
    }

    [Fact]
    public void Connect_connects_the_selected_network_and_disconnects_the_connected_one()
    {
        using (TfrmWLANScan form = Start("ConnectNet;80;open"))
        {
            ToolStripButton connect = Get<ToolStripButton>(form, "toolStripButtonConnect");
            form.m_tvWLANScan.SelectedNode = Network(form, "ConnectNet");
            Assert.True(form.OnConnect(connect));
            Assert.Contains("Connected to ConnectNet", Info(form));
            Assert.Equal("XLS_BTN_DISCONNECT", connect.Text);
            Assert.Equal(1, form.m_pWLANScan->iIsCurWLANConnect);
            Assert.Equal(1, form.m_pWLANScan->iIsInternetConnect);
            // Selecting away and back runs the selection handler again. The Disconnect text then
            // comes from the network's connected flag rather than being left over from the
            // connect.
            form.m_tvWLANScan.SelectedNode = form.m_tvWLANScan.Nodes[0];
            form.m_tvWLANScan.SelectedNode = Network(form, "ConnectNet");
            Assert.Equal("XLS_BTN_DISCONNECT", connect.Text);

            // The network is now flagged as connected, so the same call disconnects it.
            Assert.True(form.OnConnect(connect));
            Assert.Contains("Disconnected from ConnectNet", Info(form));
            Assert.Equal("XLS_BTN_CONNECT", connect.Text);
            Assert.Equal(0, form.m_pWLANScan->iIsCurWLANConnect);
            Assert.Equal(0, form.m_pWLANScan->iIsInternetConnect);
        }
    }

    [Fact]
    public void A_secured_network_without_a_profile_is_refused_and_nothing_changes()
    {
        using (TfrmWLANScan form = Start("Locked;90;secured", "Saved;40;secured;profile"))
        {
            form.m_tvWLANScan.SelectedNode = Network(form, "Locked");
            // A null sender makes OnConnect use the selected node. Locked is secured and has no
            // profile, so a discovery connect is tried and refused.
            Assert.False(form.OnConnect(null));
            Assert.Contains("Locked: refused, error 1168", Info(form));
            Assert.Equal(0, form.m_pWLANScan->iIsCurWLANConnect);
            form.m_tvWLANScan.SelectedNode = Network(form, "Saved");
            // Saved has a profile, so a profile connect succeeds. The second call then disconnects
            // it.
            Assert.True(form.OnConnect(null));
            Assert.True(form.OnConnect(null));
        }
    }

    [Fact]
    public void With_the_TCP_IP_box_ticked_a_connect_renews_the_configuration()
    {
        using (TfrmWLANScan form = Start("RenewNet;80;open"))
        {
            // Ticking this box passes true as bAdjustTCPIP, so a connect also renews the TCP/IP
            // configuration.
            Get<CheckBox>(form, "chkIPConfig").Checked = true;
            form.m_tvWLANScan.SelectedNode = Network(form, "RenewNet");
            Assert.True(form.OnConnect(null));
            Assert.Contains("TCP/IP configuration renewed", Info(form));
            // This call disconnects, and a disconnect does not renew.
            Assert.True(form.OnConnect(null));
        }
    }

    [Fact]
    public void Scan_and_connect_connects_to_the_strongest_open_network()
    {
        using (TfrmWLANScan form = Start("WeakOpen;30;open", "StrongOpen;70;open", "StrongLocked;95;secured;profile"))
        {
            // Switching scan-and-connect on also switches scanning on, because scanning was off.
            Get<ToolStripButton>(form, "toolStripButtonStartScanAndConnect").PerformClick();
            Assert.Equal(1, form.m_pWLANScan->iWLANRefreshON);
            // StrongLocked has the best signal but is secured, so the strongest open network is
            // StrongOpen at 70 rather than WeakOpen at 30.
            Call(form, "tmrScanWlan_Tick");
            Assert.Contains("Connected to StrongOpen", Info(form));
            Assert.Equal(1, form.m_pWLANScan->iIsCurWLANConnect);
            form.m_tvWLANScan.SelectedNode = Network(form, "StrongOpen");
            // StrongOpen is now connected, so this call disconnects it.
            Assert.True(form.OnConnect(null));
        }
    }

    [Fact]
    public void Hide_gives_the_info_windows_room_to_the_tree_and_shows_it_again()
    {
        using (TfrmWLANScan form = Start())
        {
            RichTextBox info = Get<RichTextBox>(form, "reScanInfo");
            ToolStripButton hide = Get<ToolStripButton>(form, "toolStripButtonHide");
            // No network is selected, so Hide is enabled by hand.
            hide.Enabled = true;
            hide.PerformClick();
            Assert.False(info.Visible);
            Assert.Equal(form.m_tvWLANScan.Parent.ClientSize.Width, form.m_tvWLANScan.Width);
            hide.PerformClick();
            Assert.True(info.Visible);
            // When the box is visible, the tree's width ends at its Left, so the tree's Right edge
            // meets the box.
            Assert.Equal(info.Left, form.m_tvWLANScan.Right);
        }
    }
}
