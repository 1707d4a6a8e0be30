/*
 * Tests of the three delete actions on the result list: delete the duplicate shown for a picked
 * row, delete the duplicates of checked rows, and delete all. Each test first builds two pairs
 * with TwoPairs, where the second column holds the copy in folder 2. It then checks which files
 * are gone and which rows remain. Picking a row calls the list's selection handler directly, so
 * the preview loads as it would for a user.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DuplicatePhotoFinder.Tests
{
  public class DeleteTests
  {
    /// <summary>
    /// Two pairs at the Simple level: 1/a.jpg with 2/a2.jpg, and 1/b.jpg with 2/b2.jpg.
    /// </summary>
    private static string[] TwoPairs(TestForm t)
    {
      string a = t.Photo("1/a.jpg", 30, 30, Color.Red);
      string b = t.Photo("1/b.jpg", 60, 20, Color.Blue);
      string a2 = t.Copy(a, "2/a2.jpg");
      string b2 = t.Copy(b, "2/b2.jpg");
      t.Compare(0, t.Dir + "/1", t.Dir + "/2");
      // The two photos have different dimensions, which keeps their file sizes apart, so the
      // Simple level yields exactly two rows.
      Assert.Equal(2, t.Rows.Length);
      // Returns the copies, which are the second-column files that the delete actions remove.
      return new[] { a2, b2 };
    }

    private static void Pick(TestForm t, int row)
    {
      ListView list = t.Get<ListView>("listView1");
      list.Items[row].Selected = true;
      // The handler is called explicitly, so the preview is loaded whether or not setting Selected
      // raised the event.
      t.Call("listView1_SelectedIndexChanged", list, System.EventArgs.Empty);
    }

    [Fact]
    public void PickingARowShowsBothPhotos()
    {
      using (TestForm t = new TestForm())
      {
        TwoPairs(t);
        // The button is turned off first, so the assertion below shows that picking a row turns it
        // on.
        t.Get<Button>("btnDeleteDuplicate").Enabled = false;
        Pick(t, 0);
        Assert.Equal(t.Rows[0][0], t.Get<Label>("label1").Text);
        Assert.Equal(t.Rows[0][1], t.Get<Label>("label2").Text);
        Assert.NotNull(t.Get<PictureBox>("pic1").Image);
        Assert.NotNull(t.Get<PictureBox>("pic2").Image);
        Assert.True(t.Get<Button>("btnDeleteDuplicate").Enabled);
      }
    }

    [Fact]
    public void DeleteThisDuplicateRemovesTheShownFileAndItsRow()
    {
      using (TestForm t = new TestForm())
      {
        TwoPairs(t);
        Pick(t, 0);
        string dupe = t.Rows[0][1];
        t.Click("btnDeleteDuplicate");
        Assert.False(File.Exists(dupe));
        // Once the file is deleted, pic2 shows its error image in place of the removed photo.
        Assert.Same(t.Get<PictureBox>("pic2").ErrorImage, t.Get<PictureBox>("pic2").Image);
        Assert.DoesNotContain(dupe, t.Rows.Select(r => r[1]));
        Assert.Single(t.Rows);
        // The list is usable again after the delete finishes.
        Assert.True(t.Get<ListView>("listView1").Enabled);
      }
    }

    [Fact]
    public void DeleteThisDuplicateOnAFileThatIsGoneSaysSo()
    {
      using (TestForm t = new TestForm())
      {
        TwoPairs(t);
        Pick(t, 0);
        // The duplicate is removed outside the form, so clicking the button must report Image Does
        // Not Exist... in a box.
        File.Delete(t.Rows[0][1]);
        Assert.Equal("Image Does Not Exist...", TestForm.Answer(DialogResult.OK, () => t.Click("btnDeleteDuplicate")));
      }
    }

    [Fact]
    public void DeleteCheckedRemovesOnlyTheCheckedDuplicates()
    {
      using (TestForm t = new TestForm())
      {
        TwoPairs(t);
        string[] kept = t.Rows[1];
        string checkedDupe = t.Rows[0][1];
        // Only the first row is checked, so the second pair's files must survive.
        t.Get<ListView>("listView1").Items[0].Checked = true;
        t.Click("btnDeleteCheckedDuplicates");
        Assert.False(File.Exists(checkedDupe));
        Assert.True(File.Exists(kept[1]));
        Assert.Equal(new[] { kept }, t.Rows);
      }
    }

    [Fact]
    public void DeleteAllRemovesEveryDuplicate()
    {
      using (TestForm t = new TestForm())
      {
        string[] dupes = TwoPairs(t);
        t.Click("btnDeleteAllDuplicates");
        Assert.All(dupes, d => Assert.False(File.Exists(d)));
        Assert.Empty(t.Rows);
      }
    }
  }
}
