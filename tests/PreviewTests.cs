/*
 * Checks the preview shown when a photo node is clicked in either tree. The image is scaled,
 * turned by its EXIF orientation in either byte order, and shown with its path and load time.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DuplicatePhotoFinder.Tests
{
  public class PreviewTests
  {
    /// <summary>
    /// Builds the arguments a left click on the node would raise and calls that tree's
    /// NodeMouseClick handler.
    /// </summary>
    private static void ClickNode(TestForm t, string tree, string path)
    {
      TreeNode node = t.Node(tree, path);
      t.Call(tree + "_NodeMouseClick", t.Get<TreeView>(tree), new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
    }

    [Fact]
    public void ClickedPhotoShowsScaledAndTurnedByItsExifOrientation()
    {
      using (TestForm t = new TestForm())
      {
        string little = t.Photo("ii.jpg", 300, 150, Color.Red, 6);
        string big = t.Photo("mm.jpg", 300, 150, Color.Blue, 6, true);
        string plain = t.Photo("plain.jpg", 300, 150, Color.Green);

        ClickNode(t, "treeView1", little);
        // Orientation 6 swaps the sides. A 300x150 photo shows as 120x240, while the untagged one
        // stays 240x120, keeping the 2:1 ratio.
        Assert.Equal(new Size(120, 240), t.Get<PictureBox>("pic1").Image.Size);
        Assert.Equal(little, t.Get<Label>("label1").Text);
        Assert.EndsWith("ms", t.Get<Label>("lblOrigSpeed").Text);

        ClickNode(t, "treeView2", big);
        Assert.Equal(new Size(120, 240), t.Get<PictureBox>("pic2").Image.Size);

        ClickNode(t, "treeView2", plain);
        Assert.Equal(new Size(240, 120), t.Get<PictureBox>("pic2").Image.Size);
        Assert.Equal(plain, t.Get<Label>("label2").Text);
      }
    }
  }
}
