/*
 * Tests of the main form as it starts: its title, the roots of both folder trees, the preselected
 * comparison level, F1 opening the About dialog, and what expanding a folder node lists.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DuplicatePhotoFinder.Tests
{
  public class StartTests
  {
    [Fact]
    public void StartFillsBothTreesAndChoosesSimpleLevel()
    {
      using (TestForm t = new TestForm())
      {
        Assert.Equal("Duplicate Photo Finder", t.Form.Text);
        // The roots are three special folders followed by each drive name; one of them must be
        // "/", because TestForm.Node starts every path from it.
        string[] roots = new[] { "Desktop", "My Documents", "My Pictures" }
          .Concat(DriveInfo.GetDrives().Select(d => d.Name)).ToArray();
        Assert.Contains("/", roots);
        foreach (string tree in new[] { "treeView1", "treeView2" })
          Assert.Equal(roots, t.Get<TreeView>(tree).Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(0, t.Get<ComboBox>("cbxComparisonLevel").SelectedIndex);
      }
    }

    [Fact]
    public void F1OpensAboutWhichClosesAgain()
    {
      using (TestForm t = new TestForm())
      {
        Form about = null;
        // F1 on the form's KeyUp handler opens About modally; clicking its AcceptButton closes it,
        // after which the About form is disposed.
        TestForm.WhileModal(() => t.Call("DupPhotoFinder_KeyUp", t.Form, new KeyEventArgs(Keys.F1)), f =>
        {
          about = f;
          ((Button)f.AcceptButton).PerformClick();
        });
        Assert.IsType<About>(about);
        Assert.True(about.IsDisposed);
      }
    }

    [Fact]
    public void ExpandingAFolderListsSubfoldersAndJpgFilesOnly()
    {
      using (TestForm t = new TestForm())
      {
        Directory.CreateDirectory(Path.Combine(t.Dir, "sub"));
        t.Photo("a.jpg", 10, 10, System.Drawing.Color.Red);
        t.Photo("b.JPG", 10, 10, System.Drawing.Color.Red);
        File.WriteAllText(Path.Combine(t.Dir, "c.png"), "");
        File.WriteAllText(Path.Combine(t.Dir, "d.txt"), "");
        TreeNode node = t.Node("treeView2", t.Dir);
        node.Expand();
        // Only the subfolder and the .jpg files, in either letter case, are listed, while c.png
        // and d.txt are left out; the ordering puts sub first, then names.
        Assert.Equal(new[] { "sub", "a.jpg", "b.JPG" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n != "sub").ThenBy(n => n));
        // The still-unexpanded subfolder holds exactly one child node, even though the folder
        // itself is empty.
        Assert.Single(node.Nodes[0].Nodes);
      }
    }
  }
}
