/*
 * These tests check what the started window does on its own and through its public handlers:
 * startup texts and scan times, web links, the About box, the refused registration, closing, and
 * the message filter. Link handlers are observed through opened.txt, which the xdg-open script on
 * the PATH fills. The About box is caught and closed by a timer, which lets OnAbout return.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WLANScan;
using Xunit;
using static Harness;

/// <summary>Start, web links, About, Register, Close, dropped files.</summary>
public unsafe class StartTests
{
    [Fact]
    public void Start_fills_the_texts_and_the_scan_times_and_lists_the_adapter()
    {
        using (TfrmWLANScan form = Start("Cafe;80;open"))
        {
            Assert.Equal("XLS_PROGRAM_NAME", form.Text);
            Assert.Equal("XLS_BTN_SCAN_START", Get<ToolStripButton>(form, "toolStripButtonStartScan").Text);
            Assert.Equal("XLS_TXT_ONLY_OPEN_WLANSCAN", Get<CheckBox>(form, "chkOpenWLAN").Text);
            Assert.Equal("XLS_BTN_HELP", Get<ToolTip>(form, "toolTip").GetToolTip(Get<Button>(form, "btnHelp")));
            ToolStripComboBox times = Get<ToolStripComboBox>(form, "cmbScanTime");
            // Picking "10" in the combo box sets m_dwScanTime to 10.
            times.SelectedItem = "10";
            Assert.Equal(10u, form.m_dwScanTime);
            Assert.Same(Get<TreeView>(form, "tvWLANScan"), form.m_tvWLANScan);
            // Child index 0 puts the tree view at the front of its parent's z-order.
            Assert.Equal(0, form.m_tvWLANScan.Parent.Controls.GetChildIndex(form.m_tvWLANScan));
            Assert.StartsWith("Ready!", Info(form));
            Assert.Equal("WLAN stand-in adapter", form.m_tvWLANScan.Nodes[0].Text);
            Assert.NotNull(Network(form, "Cafe"));
        }
    }

    [Fact]
    public void Web_links_go_to_the_desktop_url_opener()
    {
        using (TfrmWLANScan form = Start())
        {
            // Deleting the record first means only the links opened in this test are counted.
            File.Delete(OpenedLinks);
            form.m_pLSUserConfig->iRefresh = 1;
            Assert.True(form.OnHelp() && form.OnFacebook() && form.OnTwitter() && form.OnHomepage());
            form.m_pLSUserConfig->iRefresh = 0;
            Assert.True(form.OnHomepage());
            // The opener runs as separate processes, so the test pumps for up to about five
            // seconds until four lines exist, then compares them sorted because they may arrive in
            // any order. Five calls are made but exactly four lines are expected, so the final
            // OnHomepage, made with iRefresh at 0, must record none.
            for (int i = 0; i < 100 && (!File.Exists(OpenedLinks) || File.ReadAllLines(OpenedLinks).Length < 4); i++)
            {
                Module1.YieldForWinXP(50);
            }
            Assert.Equal(new[] { "XLS_HTTP_ANBIETER", "XLS_PROGRAM_INFO_URL", "XLS_TXT_FACEBOOKLINK", "XLS_TXT_TWITTERLINK" },
                File.ReadAllLines(OpenedLinks).OrderBy(link => link));
        }
    }

    [Fact]
    public void About_shows_the_about_box_with_the_programs_name()
    {
        using (TfrmWLANScan form = Start())
        {
            string caption = null;
            Timer closer = new Timer { Interval = 200 };
            // A Windows Forms timer ticks on the UI thread even while the modal box runs its own
            // loop. Each tick takes the first open form other than the main one, keeps its caption
            // and closes it.
            closer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                if (box != null)
                {
                    caption = box.Text;
                    box.Close();
                }
            };
            closer.Start();
            Assert.True(form.OnAbout());
            closer.Dispose();
            Assert.Equal("XLS_PROGRAM_NAME", caption);
        }
    }

    [Fact]
    public void Register_is_refused_so_the_button_stays_and_no_scan_starts()
    {
        using (TfrmWLANScan form = Start())
        {
            Assert.False(form.OnReg());
            Assert.True(Get<Button>(form, "btnReg").Visible);
            Assert.Equal(0, form.m_pWLANScan->iWLANRefreshON);
        }
    }

    [Fact]
    public void Close_stops_the_timers_and_frees_the_native_state_once()
    {
        // There is no using block because OnCloseApp disposes the form itself, and the Dispose
        // calls at the end come after the close. The filter is fetched beforehand because closing
        // sets its field to null.
        TfrmWLANScan form = Start("Cafe;80;open");
        form.OnStartScan(form);
        LSMessageFilter filter = Get<LSMessageFilter>(form, "m_LSMessageFilter");
        form.OnCloseApp();
        Assert.True(form.IsDisposed);
        Assert.False(Get<Timer>(form, "tmrScanWlan").Enabled);
        Assert.True(form.m_pWLANScan == null && form.m_pLSOwner == null && form.m_pLSUserConfig == null);
        Assert.Equal(0u, form.m_dwNotifyHandle);
        Assert.Null(Get<LSMessageFilter>(form, "m_LSMessageFilter"));
        form.Dispose();
        filter.Dispose();
    }

    [Fact]
    public void The_filter_hands_dropped_files_for_the_window_to_OnDropFiles_and_passes_the_rest()
    {
        using (TfrmWLANScan form = Start())
        {
            IMessageFilter filter = Get<LSMessageFilter>(form, "m_LSMessageFilter");
            // 0x0233 is WM_DROPFILES and 0x0100 is WM_KEYDOWN. The filter returns true, consuming
            // the message, for the drop sent to the form's own handle. It returns false for the
            // key press and for a drop sent to the tree view.
            Message drop = Message.Create(form.Handle, 0x0233, IntPtr.Zero, IntPtr.Zero);
            Message other = Message.Create(form.Handle, 0x0100, IntPtr.Zero, IntPtr.Zero);
            Message elsewhere = Message.Create(form.m_tvWLANScan.Handle, 0x0233, IntPtr.Zero, IntPtr.Zero);
            Assert.True(filter.PreFilterMessage(ref drop));
            Assert.False(filter.PreFilterMessage(ref other));
            Assert.False(filter.PreFilterMessage(ref elsewhere));
        }
    }
}
