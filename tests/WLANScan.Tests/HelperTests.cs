/*
 * These tests call Module1's tree, colour, image and notification helpers directly on objects and
 * buffers built in the test, without opening the window. Strings go in as ANSI copies that are
 * freed after each call. Native structs live in stackalloc buffers, so every pointer handed over
 * only has to stay valid for the length of one call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

/// <summary>The tree, image and notify helpers of Module1 as their comments describe them.</summary>
public unsafe class HelperTests
{
    /// <summary>
    /// The node gets a TWLANItem tag only when a name is passed, so a search can match it by item
    /// name as well as by text.
    /// </summary>
    static TreeNode Node(string text, string name = null) => new TreeNode(text) { Tag = name == null ? null : new TWLANItem(name) };

    [Fact]
    public void FindTreeNode_searches_depth_first_by_text_or_item_name_ignoring_case()
    {
        TreeView tree = new TreeView();
        TreeNode root = tree.Nodes.Add("Adapter");
        TreeNode named = Node("Shown", "Hidden");
        root.Nodes.Add(Node("Cafe", "Cafe"));
        root.Nodes.Add(named);
        TreeNode invalid = Node("Gone", "Away");
        ((TWLANItem)invalid.Tag).Dispose();
        root.Nodes.Add(invalid);
        bool exist = true;
        Func<string, TreeNode> find = text =>
        {
            IntPtr ansi = Marshal.StringToHGlobalAnsi(text);
            bool found;
            TreeNode node = Module1.FindTreeNode(null, tree, null, (sbyte*)ansi, &found);
            exist = found;
            Marshal.FreeHGlobal(ansi);
            return node;
        };
        // Case is ignored. "CAFE" matches by text, and "hidden" matches only through the item name
        // of the node shown as "Shown". A miss returns null and clears the found flag, as "away"
        // shows.
        Assert.Same(root.Nodes[0], find("CAFE"));
        Assert.True(exist);
        Assert.Same(named, find("hidden"));
        Assert.Same(invalid, find("gone"));
        Assert.Null(find("away"));
        Assert.False(exist);
        Assert.Null(find(""));
        Assert.Null(Module1.FindNodeRecursive(null, root, null, null));
    }

    [Fact]
    public void ClearTreeView_disposes_the_items_of_the_view_or_only_of_a_nodes_children()
    {
        TreeView tree = new TreeView();
        TreeNode top = Node("Top", "Top");
        TreeNode child = Node("Child", "Child");
        TreeNode grandChild = Node("GrandChild", "GrandChild");
        tree.Nodes.Add(top);
        top.Nodes.Add(child);
        child.Nodes.Add(grandChild);
        TWLANItem childItem = (TWLANItem)child.Tag;

        // Given only a node, the clear disposes its child's item and drops that tag, while the
        // node keeps its own item. Given the view, it disposes top's item and empties the view,
        // yet the grandchild's item is still valid after both calls. Passing neither returns
        // false.
        Assert.True(Module1.ClearTreeView(null, null, top));
        Assert.False(childItem.bValid);
        Assert.Null(child.Tag);
        Assert.NotNull(top.Tag);
        Assert.Single(tree.Nodes);

        TWLANItem topItem = (TWLANItem)top.Tag;
        Assert.True(Module1.ClearTreeView(null, tree, null));
        Assert.False(topItem.bValid);
        Assert.True(((TWLANItem)grandChild.Tag).bValid);
        Assert.Empty(tree.Nodes);
        Assert.False(Module1.ClearTreeView(null, null, null));
    }

    [Fact]
    public void SetNodeColor_colours_by_image_index_with_red_for_unknown_ones()
    {
        // Each pair is an image index and its expected colour. Indexes 0, 4 and 16 all end up red.
        foreach (var (index, color) in new[] { (1, Color.Green), (5, Color.Green), (2, Color.Blue), (15, Color.Blue),
            (4, Color.Red), (7, Color.Black), (9, Color.Black), (8, Color.Maroon), (0, Color.Red), (16, Color.Red) })
        {
            TreeNode node = new TreeNode { ImageIndex = index };
            Assert.True(Module1.SetNodeColor(null, node));
            Assert.Equal(color, node.ForeColor);
        }
        Assert.False(Module1.SetNodeColor(null, null));
    }

    [Fact]
    public void ResizeImage_fits_the_image_into_the_size_and_centres_it_on_the_back_colour()
    {
        using (Bitmap wide = new Bitmap(200, 100))
        {
            wide.SetResolution(96, 96);
            using (Graphics graphics = Graphics.FromImage(wide))
            {
                graphics.Clear(Color.Red);
            }
            // Fitting 200 by 100 into 100 by 100 scales it by a half to 100 by 50, centred with 25
            // blue rows above and below. So rows 10 and 90 are blue and row 50 is red.
            using (Bitmap resized = (Bitmap)Module1.ResizeImage(null, wide, 100, 100, Color.Blue))
            {
                Assert.Equal(new Size(100, 100), resized.Size);
                Assert.Equal(Color.Blue.ToArgb(), resized.GetPixel(50, 10).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), resized.GetPixel(50, 50).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), resized.GetPixel(50, 90).ToArgb());
            }
        }
    }

    [Fact]
    public void TDynInfConstruct_keeps_the_dll_name_beside_the_owner_pointer()
    {
        byte* info = stackalloc byte[sizeof(TDynInf)];
        IntPtr name = Marshal.StringToHGlobalAnsi("wlan.dll");
        Module1.TDynInfConstruct((TDynInf*)info, (TLSOwner*)info, (sbyte*)name);
        Marshal.FreeHGlobal(name);
        // The owner pointer is stored at offset 8 and the name's characters are copied right after
        // it. With 8-byte pointers the name starts at offset 16, and it stays readable after its
        // source string has been freed.
        Assert.Equal("wlan.dll", new string((sbyte*)(info + 8 + sizeof(TLSOwner*))));
        Assert.Equal((IntPtr)info, (IntPtr)(*(TLSOwner**)(info + 8)));
    }

    [Fact]
    public void OnNotifyEvent_consumes_bit_4_into_the_pending_refresh_and_refuses_null_pointers()
    {
        byte* scan = stackalloc byte[sizeof(TWLANScanInt)];
        // 6 has bits 2 and 4 set. The first call clears 4, leaving 2, and sets the byte at offset
        // 4835 to 1. A second call on 2 finds no bit 4 and leaves that byte at 0.
        uint events = 6u;
        Assert.True(Module1.OnNotifyEvent(null, &events, scan));
        Assert.Equal(2u, events);
        Assert.Equal(1, scan[4835]);
        scan[4835] = 0;
        Assert.True(Module1.OnNotifyEvent(null, &events, scan));
        Assert.Equal(2u, events);
        Assert.Equal(0, scan[4835]);
        Assert.False(Module1.OnNotifyEvent(null, null, scan));
        Assert.False(Module1.OnNotifyEvent(null, &events, null));
    }
}
