/*
 * xUnit tests that drive the main form's Compare button through TestForm over photos written to a
 * temporary folder, then read the result list as pairs of file paths. They cover the Simple level
 * (0), the two signature levels (1 and 2), comparing a folder with itself after its warning box is
 * answered, and the refusals when a file is picked instead of a folder or a folder holds no
 * photos.
 */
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
    public void SimpleListsPhotosOfEqualFileSize()
    {
      using (TestForm t = new TestForm())
      {
        string a = t.Photo("1/a.jpg", 30, 30, Color.Red);
        // A 20x10 photo in the same colour, whose file is expected to differ in size from the
        // 30x30 one, so it gets no partner.
        t.Photo("1/other.jpg", 20, 10, Color.Red);
        string b = t.Copy(a, "2/b.jpg");
        t.Compare(0, t.Dir + "/1", t.Dir + "/2");
        // The single row pairs the photo from the first tree with its byte copy from the second.
        Assert.Equal(new[] { new[] { a, b } }, t.Rows);
      }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void SignatureLevelsListCopiesAndSelectTheFirstRow(int level)
    {
      using (TestForm t = new TestForm())
      {
        string a = t.Photo("1/a.jpg", 30, 30, Color.Red);
        // Same size but another colour, so a signature level must not pair it with a.jpg.
        t.Photo("1/x.jpg", 30, 30, Color.Blue);
        string copy = t.Copy(a, "2/copy.jpg");
        t.Compare(level, t.Dir + "/1", t.Dir + "/2");
        Assert.Equal(new[] { new[] { a, copy } }, t.Rows);
        // After the compare, the first row is selected and the status bar is back at Ready.
        Assert.True(t.Get<ListView>("listView1").Items[0].Selected);
        Assert.Equal("Ready", t.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
      }
    }

    [Fact]
    public void PhotoSignatureIgnoresExifDifferences()
    {
      using (TestForm t = new TestForm())
      {
        string a = t.Photo("1/a.jpg", 30, 30, Color.Red);
        // Same pixels as a.jpg, but with an EXIF orientation tag of 6 spliced in, so the file
        // bytes differ while level 2 still pairs them.
        string turned = t.Photo("2/turned.jpg", 30, 30, Color.Red, 6);
        t.Compare(2, t.Dir + "/1", t.Dir + "/2");
        Assert.Equal(new[] { new[] { a, turned } }, t.Rows);
      }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void SameFolderAnsweredOkListsEachPairOnce(int level)
    {
      using (TestForm t = new TestForm())
      {
        string a = t.Photo("a.jpg", 30, 30, Color.Red);
        string b = t.Copy(a, "b.jpg");
        // Comparing a folder with itself raises a WARNING!!! box; answering OK goes on, and a and
        // b appear as one pair in either order, not twice.
        Assert.Equal("WARNING!!!", TestForm.Answer(DialogResult.OK, () => t.Compare(level, t.Dir, t.Dir)));
        Assert.Single(t.Rows);
        Assert.Equal(new[] { a, b }, t.Rows[0].OrderBy(p => p));
      }
    }

    [Fact]
    public void SameFolderAnsweredCancelListsNothing()
    {
      using (TestForm t = new TestForm())
      {
        t.Copy(t.Photo("a.jpg", 30, 30, Color.Red), "b.jpg");
        // Answering Cancel to the same warning stops the compare before any row is added.
        Assert.Equal("WARNING!!!", TestForm.Answer(DialogResult.Cancel, () => t.Compare(0, t.Dir, t.Dir)));
        Assert.Empty(t.Rows);
      }
    }

    [Fact]
    public void FilePickedInATreeIsRefused()
    {
      using (TestForm t = new TestForm())
      {
        string a = t.Photo("1/a.jpg", 30, 30, Color.Red);
        t.Copy(a, "2/b.jpg");
        // Picking the file b.jpg in the second tree instead of a folder brings up File Selected...
        // and nothing is compared.
        Assert.Equal("File Selected...", TestForm.Answer(DialogResult.OK, () => t.Compare(0, t.Dir + "/1", t.Dir + "/2/b.jpg")));
        Assert.Empty(t.Rows);
      }
    }

    [Fact]
    public void FolderWithoutPhotosAtASignatureLevelIsRefused()
    {
      using (TestForm t = new TestForm())
      {
        Directory.CreateDirectory(Path.Combine(t.Dir, "1"));
        t.Photo("2/a.jpg", 30, 30, Color.Red);
        // At level 1 the empty first folder is refused with No Photos in Folder, even though the
        // second folder holds a photo.
        Assert.Equal("No Photos in Folder", TestForm.Answer(DialogResult.OK, () => t.Compare(1, t.Dir + "/1", t.Dir + "/2")));
        Assert.Empty(t.Rows);
      }
    }
  }
}
