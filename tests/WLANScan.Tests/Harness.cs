/*
 * Each test writes network lines, starts the form, then reads its private controls and runs its
 * handlers through reflection. The static constructor runs once per test process and sets the
 * environment before the first form starts. Tests run one at a time, so they can share these files
 * and the process-wide PATH.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WLANScan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the real window as Program.Main does, on the stand-ins of stubs/ built beside it: the
/// networks in range come from a file each test writes, and stubs/ is first on the PATH for the
/// ipconfig stand-in and a recording URL opener.
/// </summary>
static class Harness
{
    /// <summary>
    /// The process id in the folder name keeps separate test runs from sharing networks.txt or
    /// opened.txt.
    /// </summary>
    public static readonly string Folder = Path.Combine(Path.GetTempPath(), "wlanscan-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
    public static readonly string NetworksFile = Path.Combine(Folder, "networks.txt");
    public static readonly string OpenedLinks = Path.Combine(Folder, "opened.txt");

    static Harness()
    {
        Directory.CreateDirectory(Folder);
        string stubs = AppDomain.CurrentDomain.BaseDirectory;
        // The loop climbs from the output folder until it reaches a directory holding
        // stubs/ipconfig. TrimEnd is needed because BaseDirectory ends in a slash, and
        // GetDirectoryName("a/b/") only gives back "a/b" instead of moving up to "a".
        while (!File.Exists(Path.Combine(stubs, "stubs", "ipconfig")))
        {
            stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
        }
        string opener = Path.Combine(Folder, "xdg-open");
        // The generated xdg-open appends its first argument as a line of opened.txt, so the tests
        // can read back every link that was opened.
        File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> '" + OpenedLinks + "'\n");
        System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
        // Folder comes first so its xdg-open is found before any system one, and stubs/ comes
        // before the inherited PATH.
        Environment.SetEnvironmentVariable("PATH", Folder + ":" + Path.Combine(stubs, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("WLANAPI_NETWORKS", NetworksFile);
    }

    public static void Networks(params string[] lines) => File.WriteAllLines(NetworksFile, lines);

    public static TfrmWLANScan Start(params string[] networks)
    {
        Networks(networks);
        TfrmWLANScan form = new TfrmWLANScan();
        form.Show();
        // Messages are pumped for at most 100 rounds of 50 ms, about five seconds, until the info
        // box says Ready!. The form is returned even if it never does.
        for (int i = 0; i < 100 && !Info(form).Contains("Ready!"); i++)
        {
            Module1.YieldForWinXP(50);
        }
        return form;
    }

    public static T Get<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

    public static void Call(object target, string name) =>
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });

    public static TreeNode Network(TfrmWLANScan form, string ssid)
    {
        foreach (TreeNode node in form.m_tvWLANScan.Nodes[0].Nodes)
        {
            if (node.Text == ssid)
            {
                return node;
            }
        }
        return null;
    }

    public static string Info(TfrmWLANScan form) => Get<RichTextBox>(form, "reScanInfo").Text;
}
