using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DuplicatePhotoFinder.Tests
{
  public class CompareTests
  {
    [Fact]
    public void FilePickedInATreeIsRefused()
    {
      using (TestForm t = new TestForm())
      {
        string a = t.Photo("1/a.jpg", 30, 30, Color.Red);
        t.Copy(a, "2/b.jpg");
        Assert.Equal("File Selected...", TestForm.Answer(DialogResult.OK, () => t.Compare(0, t.Dir + "/1", t.Dir + "/2/b.jpg")));
        Assert.Empty(t.Rows);
      }
    }
  }
}
