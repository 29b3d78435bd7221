/*
 * These tests drive the started window through scanning, filtering, Update, the status display and
 * notifications, rewriting the networks file between steps. Timer handlers are run directly
 * through reflection, so each step happens at a known point rather than on the timers' schedule.
 * Native fields such as the connect flags, and the byte at offset 4835 that the tests read as a
 * pending refresh, are read or written through the form's pointers. The last test hands
 * OnWlanNotification a zeroed heap block without any window.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WLANScan;
using Xunit;
using static Harness;

/// <summary>Scan, open networks only, Update, status and notifications.</summary>
public unsafe class ListTests
{
    [Fact]
    public void Scanning_follows_the_networks_file_until_it_is_switched_off()
    {
        using (TfrmWLANScan form = Start("Cafe;80;open", "Home;50;secured;profile"))
        {
            ToolStripButton scan = Get<ToolStripButton>(form, "toolStripButtonStartScan");
            TWLANItem cafe = (TWLANItem)Network(form, "Cafe").Tag;
            TreeNode home = Network(form, "Home");
            // Starting a scan sets iWLANRefreshON and switches the button to the stop text key.
            scan.PerformClick();
            Assert.Equal("XLS_BTN_SCAN_STOP", scan.Text);
            Assert.Equal(1, form.m_pWLANScan->iWLANRefreshON);
            Networks("Home;50;secured;profile", "Airport;20;open");
            // The scan tick reads the new file and the status tick applies it. Cafe's node is
            // removed and its item disposed, Airport is added, and Home keeps the very same node
            // with image index 11.
            Call(form, "tmrScanWlan_Tick");
            Call(form, "tmrLSUpdate_Tick");
            Assert.Null(Network(form, "Cafe"));
            Assert.False(cafe.bValid);
            TreeNode airport = Network(form, "Airport");
            // An open network gets image 1, green text, and its signal and kind in the tool tip.
            Assert.Equal(1, airport.ImageIndex);
            Assert.Equal(Color.Green, airport.ForeColor);
            Assert.Equal("Signal: 20%, open", airport.ToolTipText);
            Assert.True(((TWLANItem)airport.Tag).bValid);
            // While a scan runs, Update is disabled and the animation plays.
            Assert.False(Get<Button>(form, "btnUpdate").Enabled);
            Assert.True(Get<CG.Animation.CGAnimation>(form, "cgAnimation").AutoPlay);
            Assert.Same(home, Network(form, "Home"));
            Assert.Equal(11, home.ImageIndex);
            Assert.Equal(Color.Blue, home.ForeColor);

            scan.PerformClick();
            Networks("Home;50;secured;profile");
            // After the stop, 1.5 seconds of message pumping leave Airport in place even though
            // the file no longer lists it, so no listing happens once scanning is off.
            Module1.YieldForWinXP(1500);
            Assert.Equal("XLS_BTN_SCAN_START", scan.Text);
            Assert.Same(airport, Network(form, "Airport"));
            Assert.True(Get<Button>(form, "btnUpdate").Enabled);
        }
    }

    [Fact]
    public void Only_open_networks_are_listed_while_the_box_is_ticked()
    {
        using (TfrmWLANScan form = Start("Cafe;80;open", "Home;50;secured"))
        {
            CheckBox openOnly = Get<CheckBox>(form, "chkOpenWLAN");
            // Ticking the box relists at once, with no timer step, and unticking it brings the
            // secured network back.
            openOnly.Checked = true;
            Assert.Null(Network(form, "Home"));
            Assert.NotNull(Network(form, "Cafe"));
            openOnly.Checked = false;
            Assert.NotNull(Network(form, "Home"));
        }
    }

    [Fact]
    public void Update_clears_the_tool_tips_and_lists_again()
    {
        using (TfrmWLANScan form = Start("Cafe;80;open"))
        {
            // A node added beside the adapter shows that Update clears the tool tips of the whole
            // tree, not just those of the networks it lists.
            TreeNode other = form.m_tvWLANScan.Nodes.Add("other");
            other.ToolTipText = "stale";
            Networks("Cafe;80;open", "Library;70;open");
            Get<Button>(form, "btnUpdate").PerformClick();
            Assert.Equal("", other.ToolTipText);
            Assert.Equal("Signal: 80%, open", Network(form, "Cafe").ToolTipText);
            Assert.NotNull(Network(form, "Library"));
        }
    }

    [Fact]
    public void Every_status_tick_shows_exactly_one_picture_with_its_label()
    {
        using (TfrmWLANScan form = Start("StatusNet;80;open"))
        {
            PictureBox[] pictures = { Get<PictureBox>(form, "pictureBoxDisconnect"), Get<PictureBox>(form, "pictureBoxConnect"), Get<PictureBox>(form, "pictureBoxConnectInternet") };
            Label status = Get<Label>(form, "labelConnectStatus");
            Call(form, "tmrLSUpdate_Tick");
            Assert.Equal(new[] { true, false, false }, Array.ConvertAll(pictures, picture => picture.Visible));
            Assert.Equal("Disconnected!", status.Text);
            // The connect flags are written straight into the native state, and each tick then
            // shows exactly one of the three pictures. The internet flag is only tried here with
            // the connect flag already set.
            form.m_pWLANScan->iIsCurWLANConnect = 1;
            Call(form, "tmrLSUpdate_Tick");
            Assert.Equal(new[] { false, true, false }, Array.ConvertAll(pictures, picture => picture.Visible));
            Assert.Equal("Connected!", status.Text);
            form.m_pWLANScan->iIsInternetConnect = 1;
            Call(form, "tmrLSUpdate_Tick");
            Assert.Equal(new[] { false, false, true }, Array.ConvertAll(pictures, picture => picture.Visible));
            Assert.Equal("Connected and Online!", status.Text);
        }
    }

    [Fact]
    public void A_connect_reported_by_the_adapter_refreshes_list_and_status_without_a_click()
    {
        using (TfrmWLANScan form = Start("NotifyNet;80;open"))
        {
            _GUID guid = form.m_pWLANScan->InterfaceGuid;
            _DOT11_SSID ssid = form.m_pWLANScan->pNetworkList->Network.dot11Ssid;
            // The test connects to the SSID of the first listed network. ssid and parameters are
            // locals whose addresses only need to stay valid during the call.
            _WLAN_CONNECTION_PARAMETERS parameters = new _WLAN_CONNECTION_PARAMETERS { wlanConnectionMode = 3, pDot11Ssid = &ssid };
            Assert.Equal(0u, Module1.WlanConnect(form.m_pWLANScan->hClient, &guid, &parameters, null));
            // No handler is run here. The 300 ms of pumping let the adapter's notification alone
            // update the label, and iTreeRefresh is back at 0 afterwards.
            Module1.YieldForWinXP(300);
            Assert.Equal("Connected and Online!", Get<Label>(form, "labelConnectStatus").Text);
            Assert.Equal(0, form.m_pWLANScan->iTreeRefresh);
            Module1.WlanDisconnect(form.m_pWLANScan->hClient, &guid, null);
            Module1.YieldForWinXP(300);
            Assert.Equal("Disconnected!", Get<Label>(form, "labelConnectStatus").Text);
        }
    }

    [Fact]
    public void An_LS_notify_with_bit_4_raises_the_pending_refresh_that_the_next_listing_applies()
    {
        using (TfrmWLANScan form = Start("Cafe;80;open"))
        {
            byte* pending = (byte*)form.m_pWLANScan + 4835;
            // Bit 4 raises the pending byte. The checkbox handler then lists again, shows the
            // newly added Late and sets the byte back to 0.
            Assert.True(Module1.DoSetLSNotifyEvent(form.m_pLSOwner, 4u, true));
            Assert.Equal(1, *pending);
            Networks("Cafe;80;open", "Late;60;open");
            Call(form, "chkIPConfig_CheckedChanged");
            Assert.Equal(0, *pending);
            Assert.NotNull(Network(form, "Late"));
        }
    }

    [Fact]
    public void OnWlanNotification_refreshes_for_source_16_codes_3_and_10_and_keeps_a_failed_refresh_pending()
    {
        TWLANScanInt* scan = (TWLANScanInt*)Marshal.AllocHGlobal(sizeof(TWLANScanInt));
        try
        {
            byte* bytes = (byte*)scan;
            // Source 8 with code 3, and source 16 with code 4, both leave the byte clear.
            foreach (uint[] notification in new[] { new[] { 8u, 3u }, new[] { 16u, 4u } })
            {
                // Zeroing the whole struct before each case keeps one notification's bytes from
                // carrying into the next.
                Module1.memset(scan, 0, (uint)sizeof(TWLANScanInt));
                _L2_NOTIFICATION_DATA data = new _L2_NOTIFICATION_DATA { NotificationSource = notification[0], NotificationCode = notification[1] };
                Module1.OnWlanNotification(&data, scan);
                Assert.Equal(0, bytes[4835]);
            }
            foreach (uint code in new[] { 3u, 10u })
            {
                Module1.memset(scan, 0, (uint)sizeof(TWLANScanInt));
                _L2_NOTIFICATION_DATA data = new _L2_NOTIFICATION_DATA { NotificationSource = 16u, NotificationCode = code };
                Module1.OnWlanNotification(&data, scan);
                Assert.Equal(1, bytes[4835]);
                bytes[4835] = 0;
                // With the byte at offset 4840 set, a repeat of the same notification leaves
                // offset 4835 at 0.
                bytes[4840] = 1;
                Module1.OnWlanNotification(&data, scan);
                Assert.Equal(0, bytes[4835]);
            }
        }
        finally
        {
            // The block comes from AllocHGlobal, so it is freed here even when an assertion fails.
            Marshal.FreeHGlobal((IntPtr)scan);
        }
    }
}
