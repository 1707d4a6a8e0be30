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
        TestForm.WhileModal(() => t.Call("DupPhotoFinder_KeyUp", t.Form, new KeyEventArgs(Keys.F1)), f =>
        {
          about = f;
          ((Button)f.AcceptButton).PerformClick();
        });
        Assert.IsType<About>(about);
        Assert.True(about.IsDisposed);
      }
    }
  }
}
