/*
 * Lets the user pick an originals folder and a duplicates folder in two folder trees and lists
 * pairs of .jpg files judged identical, then deletes the chosen duplicates to the Recycle Bin.
 * Load fills each tree from its own FileExplorer. Clicking a node previews a .jpg in a picture
 * box, with EXIF orientation applied. The Compare button leads through AfterSelect to
 * PopulateListView, which matches files by byte length (level 0) or by hashing encoded bytes
 * (level 1) or BMP-encoded pixels (level 2). Each result row holds the original path in column 0
 * and the duplicate path in column 1. DupeInColumn reads those rows while they are being added,
 * and the delete handlers read column 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using DuplicatePhotoFinder.Exif;



namespace DuplicatePhotoFinder
{
  public partial class DupPhotoFinder : Form
  {
    #region ========================== Start of Methods ==========================

    public DupPhotoFinder()
    {
      InitializeComponent();
    }

    #region Private methods:
    /// <summary>
    /// The explorers are filled before anything else touches the trees. Selecting index 0 (file
    /// size) makes sure a comparison level is always set before Compare can run.
    /// </summary>
    private void DupPhotoFinder_Load(object sender, EventArgs e)
    {
      fe1.CreateTree(treeView1);
      fe2.CreateTree(treeView2);

      cbxComparisonLevel.SelectedIndex = 0;
    }

    /// <summary>
    /// A first child with empty text marks a node whose children have not been read yet, so fe1
    /// reads the directory only on the first expansion. The check relies on every expandable node
    /// carrying at least one child.
    /// </summary>
    private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
      if (e.Node.Nodes[0].Text == "")
      {
        fe1.EnumerateDirectory(e.Node);
      }
    }

    /// <summary>
    /// Same lazy loading as the first tree, but through fe2 so each tree keeps its own explorer
    /// state.
    /// </summary>
    private void treeView2_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
      if (e.Node.Nodes[0].Text == "")
      {
        fe2.EnumerateDirectory(e.Node);
      }
    }

    /// <summary>
    /// Only names ending in "jpg" (any case) are previewed; other nodes are ignored. RootDirectory
    /// gives a DirectoryInfo even for a file node, so trailing slashes are trimmed off its FullName
    /// before it is opened as a file.
    /// </summary>
    private void LoadImageFromTree(TreeNode node, PictureBox box, FileExplorer fex)
    {

      if (node.Text.ToLower().EndsWith("jpg"))
      {
        string pic = fex.RootDirectory(node).FullName.TrimEnd(new char[] { '\\', '/' });

        LoadPic(pic, box);
      }
    }

    /// <summary>
    /// Returns a new bitmap scaled by ThumbDimensions so neither side exceeds maxSize. Null input
    /// gives null. The caller owns and disposes both the source and the result.
    /// </summary>
    private static Image ResizeToMaximumWidthOrHeight(Image image, Int32 maxSize)
    {
      Image resizedImage = null;

      if (image == null)
        return resizedImage;

      Int32[] newSize = ThumbDimensions(image, maxSize);
      Int32 newWidth = newSize[0];
      Int32 newHeight = newSize[1];


      Bitmap img = new Bitmap(newWidth, newHeight);
      Graphics gph = Graphics.FromImage(img);

      gph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
      gph.DrawImage(image, 0, 0, newWidth, newHeight);
      gph.Dispose();
      gph = null;

      System.GC.Collect();

      return img;

    }

    /// <summary>
    /// Returns [width, height] with the aspect ratio kept, or [0, 0] for null. For example,
    /// 4000x3000 with maxSize 240 gives R = 1.333, so width becomes 240 and height round(240 /
    /// 1.333) = 180. A 3000x4000 image takes the height branch and gives 180x240. An image already
    /// within both limits keeps its size.
    /// </summary>
    private static Int32[] ThumbDimensions(Image image, Int32 maxSize)
    {
      Int32[] sz = new Int32[2];
      sz[0] = 0;
      sz[1] = 0;
      if (image == null)
        return sz;

      Int32 W = image.Width;
      Int32 H = image.Height;
      Single R = ((Single)W) / H;

      if (W > maxSize || H > maxSize)
      {
        if (W > maxSize && W >= H)
        {
          W = maxSize;
          H = Convert.ToInt32(Math.Round(W / R));
        }
        else if (H > maxSize)
        {
          H = maxSize;
          W = Convert.ToInt32(Math.Round(H * R));
        }
      }
      sz[0] = W;
      sz[1] = H;
      return sz;
    }

    /// <summary>
    /// Returns false and shows the box's ErrorImage if the file is missing. Otherwise it decodes
    /// the file, shrinks it to at most 240 px, replaces the box image, shows the path in a label,
    /// applies orientation and records the elapsed time.
    /// </summary>
    private bool LoadPic(string pic, PictureBox box)
    {
      Stopwatch t = new Stopwatch();

      t.Start();

      if (!File.Exists(pic))
      {
        box.Image = box.ErrorImage;
        return false;
      }

      // Create the Exif tag reader.
      ExifTagCollection exif = new ExifTagCollection(pic);


      // Image.FromFile keeps the file locked until the image is disposed. Disposing the original
      // right after resizing frees the file, so the delete buttons can later remove it.
      Image original = Image.FromFile(pic);
      Image img = ResizeToMaximumWidthOrHeight(original, 240);
      original.Dispose();
      Bitmap bmp = new Bitmap(img);
      img.Dispose(); img = null;
      

      // The old preview is disposed before it is replaced, so repeated loads do not keep GDI+
      // images alive.
      if (box.Image != null)
      {
        box.Image.Dispose();
        box.Image = null;
      }  

      box.Image = bmp.Clone() as Image;
      bmp.Dispose(); bmp = null;
      System.GC.Collect();



      // Any box not named "pic1" writes to label2. btnDeleteDuplicate_Click later uses label2.Text
      // as the path of the file to delete, so this label must hold the full path.
      if (box.Name == "pic1")
        label1.Text = pic;
      else
        label2.Text = pic;



      // Tag 274 is the EXIF Orientation tag. Values 1 to 8 map to the rotate or flip needed to
      // show the photo upright, and 0 leaves it unchanged. The transform is applied to the
      // thumbnail already placed in the box.
      foreach (var tag in exif)
      {
        if (tag.Id == 274)
        {
          switch (tag.UintValue)
          {
            case 0:
              {
                box.Image.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                break;
              }
            case 1:
              {
                box.Image.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                break;
              }
            case 2:
              {
                box.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                break;
              }
            case 3:
              {
                box.Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                break;
              }
            case 4:
              {
                box.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                break;
              }
            case 5:
              {
                box.Image.RotateFlip(RotateFlipType.Rotate90FlipX);
                break;
              }
            case 6:
              {
                box.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                break;
              }
            case 7:
              {
                box.Image.RotateFlip(RotateFlipType.Rotate270FlipX);
                break;
              }
            case 8:
              {
                box.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                break;
              }
          }
          // Only the first orientation tag is used.
          break;
        }
      }

      t.Stop();

      // The timing covers the existence check, EXIF read, decode, resize and rotation. It is shown
      // only for the two named boxes.
      if (box.Name == "pic1")
        lblOrigSpeed.Text = t.ElapsedMilliseconds.ToString() + "  ms";
      else if (box.Name == "pic2")
        lblDupeSpeed.Text = t.ElapsedMilliseconds.ToString() + "  ms";
      return true;
    }

    /// <summary>
    /// Uses NodeMouseClick, so clicking an already selected node still reloads the preview.
    /// </summary>
    private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      LoadImageFromTree(e.Node, pic1, fe1);
    }

    private void treeView2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      LoadImageFromTree(e.Node, pic2, fe2);
    }

    /// <summary>
    /// Clears the results first, so every early return leaves an empty list. Level 0 is handed to
    /// PopulateListViewFromFileSize. Levels 1 and 2 hash every .jpg in both folders and pair up
    /// equal hashes.
    /// </summary>
    private void PopulateListView()
    {
      listView1.Items.Clear();

      ListViewItem lvi;
      TreeNode tn1 = treeView1.SelectedNode;
      TreeNode tn2 = treeView2.SelectedNode;

      if (tn1 == null || tn2 == null) return;

      DirectoryInfo di1 = fe1.RootDirectory(tn1);
      DirectoryInfo di2 = fe2.RootDirectory(tn2);

      // A DirectoryInfo from a file node would fail as a folder below, so selecting a file in
      // either tree aborts with a message.
      bool isFile1 = IsFile(di1);
      bool isFile2 = IsFile(di2);
      if (isFile1 || isFile2)
      {
        string msg = "You have selected a file in one of the folder browsers. \r\n\r\nMake certain to only select folders.";
        MessageBox.Show(msg, "File Selected...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }

      // When one folder is compared with itself, every file matches itself and every pair could be
      // listed twice. The matching loops guard against this with startCounter and DupeInColumn.
      if (di1.FullName == di2.FullName)
      {
        string msg = "You are trying to compare the same directory. \r\n\r\nThe first identical file " + 
          "found will be considered to be the ORIGINAL. All successive duplicates will be flagged as " + 
          "DUPLICATES. \r\n\r\nClick OK to continue, or Cancel to stop.";
        DialogResult dlgResult = MessageBox.Show(msg, "WARNING!!!", MessageBoxButtons.OKCancel, 
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        if (dlgResult == DialogResult.Cancel)
          return;
      }

      if (cbxComparisonLevel.SelectedIndex == 0) { PopulateListViewFromFileSize(di1, di2); return; }

      if ((cbxComparisonLevel.SelectedIndex == 1) || (cbxComparisonLevel.SelectedIndex == 2))
      {
        // counter is the 1-based position of the current .jpg in its folder and drives the
        // progress text.
        int firstJpgCount = 0, secondJpgCount = 0;
        int counter = 1;
        List<uint> hashedList1 = new List<uint>();
        List<uint> hashedList2 = new List<uint>();
        List<string> list1 = new List<string>();
        List<string> list2 = new List<string>();


        SuperFastHashUnsafe hashProc = new SuperFastHashUnsafe();
        SuperFastHashUnsafe hashProc2 = new SuperFastHashUnsafe();
        Bitmap bmp1, bmp2;


        // Level 1 hashes the bytes that ImageConverter produces for the loaded bitmap. Level 2
        // hashes a BMP encoding from GetBytesFromBitmap, which carries the pixels but not the JPEG
        // metadata.
        ImageConverter converter = new ImageConverter();

        firstJpgCount = GetJpgCountInFolder(di1);
        secondJpgCount = GetJpgCountInFolder(di2);
        // Stopping here when either folder has no .jpg files means the progress bar maximums set
        // next are never zero.
        if ((firstJpgCount == 0) || (secondJpgCount == 0))
        {
          MessageBox.Show("One or more of the selected folders has no photos " + 
            "in it. Select folders with photos in them to compare.", "No Photos in Folder", 
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }
        toolStripProgressBar1.Maximum = firstJpgCount;
        toolStripProgressBar1.Value = 0;
        toolStripProgressBar2.Maximum = secondJpgCount;
        toolStripProgressBar2.Value = 0;

        toolStripStatusLabel1.Text = "Working";

        // hashedList1[i] and list1[i] are filled together and stay parallel. The extension test
        // accepts only ".jpg", so ".jpeg" files are not compared.
        foreach (FileInfo fi1 in di1.GetFiles())
        {
          if (fi1.Extension.ToLower() == ".jpg")
          {
            bmp1 = (Bitmap)System.Drawing.Image.FromFile(fi1.FullName);
            byte[] finalBytes = null;
            if (cbxComparisonLevel.SelectedIndex == 1)
              finalBytes = (Byte[])converter.ConvertTo(bmp1, typeof(byte[]));
            else if (cbxComparisonLevel.SelectedIndex == 2)
              finalBytes = GetBytesFromBitmap(bmp1);
            hashedList1.Add(hashProc.Hash(finalBytes));
            bmp1.Dispose();
            list1.Add(fi1.FullName);

            toolStripProgressBar1.Value += 1;
            // Every 10th file appends a dot to the status text and updates the label. "Working" is
            // 7 characters, so after 18 dots the length is 25 and the text resets instead. Both
            // folder loops share this status label, so the dots carry over between them.
            if (counter % 10 == 0)
            {
              if (toolStripStatusLabel1.Text.Length > 24)
                toolStripStatusLabel1.Text = "Working";
              else
              {
                toolStripStatusLabel1.Text += ".";
                label1.Text = string.Format("Examining ( {0} / {1} ) :\r\n{2}", counter.ToString(), firstJpgCount.ToString(), fi1.Name);
              }
            }
            // The last file always updates the label, so it ends on the final count even when the
            // count is not a multiple of 10.
            if (counter == firstJpgCount)
            {
              toolStripStatusLabel1.Text += ".";
              label1.Text = string.Format("Examining ( {0} / {1} ) :\r\n{2}", counter.ToString(), firstJpgCount.ToString(), fi1.Name);
            }
            counter += 1;
            // DoEvents lets the progress bars and labels repaint during the long loop.
            // btnCompare_Click has already disabled the trees and buttons, so input cannot start
            // another comparison.
            Application.DoEvents();
          }
        }

        // The position counter restarts for the second folder.
        counter = 1;
        foreach (FileInfo fi2 in di2.GetFiles())
        {
          if (fi2.Extension.ToLower() == ".jpg")
          {
            bmp2 = (Bitmap)System.Drawing.Image.FromFile(fi2.FullName);
            byte[] finalBytes = null;
            if (cbxComparisonLevel.SelectedIndex == 1)
              finalBytes = (Byte[])converter.ConvertTo(bmp2, typeof(byte[]));
            else if (cbxComparisonLevel.SelectedIndex == 2)
              finalBytes = GetBytesFromBitmap(bmp2);
            hashedList2.Add(hashProc2.Hash(finalBytes));
            bmp2.Dispose();
            list2.Add(fi2.FullName);

            toolStripProgressBar2.Value += 1;
            if (counter % 10 == 0)
            {
              if (toolStripStatusLabel1.Text.Length > 24)
                toolStripStatusLabel1.Text = "Working";
              else
              {
                toolStripStatusLabel1.Text += ".";
                label2.Text = string.Format("Examining ( {0} / {1} ) :\r\n{2}", counter.ToString(), secondJpgCount.ToString(), fi2.Name);
              }
            }
            if (counter == secondJpgCount)
            {
              toolStripStatusLabel1.Text += ".";
              label2.Text = string.Format("Examining ( {0} / {1} ) :\r\n{2}", counter.ToString(), secondJpgCount.ToString(), fi2.Name);
            }
            counter += 1;
            Application.DoEvents();
          }
        }

        if (firstJpgCount == 0) toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
        if (secondJpgCount == 0) toolStripProgressBar2.Value = toolStripProgressBar2.Maximum;

        uint[] hashes1 = hashedList1.ToArray();
        uint[] hashes2 = hashedList2.ToArray();
        string[] files1 = list1.ToArray();
        string[] files2 = list2.ToArray();

        #region idiot check the idiot checker;
        /* 
         * comparing photo files against themseleves has the potential to 
         * identify the same photo twice as the original AND another time as 
         * the duplicate. Therefore, I have to guard against it.
         * 
         * The first 'for' loop only runs for the count of photos in the 
         * first folder, but the second 'for' loop can't start at 1 again 
         * because we want to get the matching pairs no matter if it's the 
         * first or second column in the second loop. For instance:
         *      1. If the first column in first loop has no matches, it gets skipped.
         *      2. If the second column in first loop has no matches, it gets skipped also.
         *      3. Then if the first column in first loop has a match in the second column 
         *      of the second loop, it would show a match for the same photos twice - 
         *       for which the first "column" wins.
         */
        #endregion

        for (int n = 0; n < files1.Length; n++)
        {
          // With one folder on both sides, m starts at n, so each pair is visited once in one
          // order and a file is never paired with itself earlier in the list.
          int startCounter = 0;
          if (di1.FullName == di2.FullName)
            startCounter = n;

          for (int m = startCounter; m < files2.Length; m++)
          {
            // Equal hashes with different paths count as a match. For two different folders every
            // combination is checked, so one original can be listed against several duplicates.
            if (hashes1[n] == hashes2[m] && files1[n] != files2[m])
            {

              bool skipMatchedFile = false;
              if (di1.FullName == di2.FullName)
              {

                // Say A, B and C are identical. (A,B) and (A,C) are listed first. Then (B,C) is
                // skipped because B already sits in the duplicate column, leaving A as the only
                // original.
                int check1 = DupeInColumn(files1[n], 1);
                int check2 = DupeInColumn(files2[m], 0);
                if ((check1 > 0) || (check2 > 0))
                  skipMatchedFile = true;
              }
              if (!skipMatchedFile)
              {
                // Column 0 holds the original's full path and SubItems[1] the duplicate's. The
                // delete handlers and DupeInColumn depend on this layout.
                lvi = new ListViewItem();
                lvi.Text = files1[n];
                lvi.SubItems.Add(files2[m]);
                lvi.ToolTipText = System.String.Format("Orig)\t{0}\r\nDupe)\t{1}",
                  Path.GetFileName(files1[n]), Path.GetFileName(files2[m]));
                listView1.Items.Add(lvi);
              }
            }
          }
        }

        toolStripProgressBar1.Value = 0;
        toolStripProgressBar2.Value = 0;
        toolStripStatusLabel1.Text = "Ready";

        Application.DoEvents();

        // Selecting the first row raises SelectedIndexChanged, which previews the first pair.
        FocusAndSelectInListView(listView1);
      }
    }

    /// <summary>
    /// When idiotCheck is true, it looks for a row whose original or duplicate file name (name
    /// only, not path) equals the name of a or b. The first such row prompts the user. No puts that
    /// row's paths in icFlag[0] and icFlag[1], removes the row and returns true. Yes clears icFlag
    /// and returns false, keeping the row. With no match, or with idiotCheck false, it returns true
    /// and leaves icFlag untouched. icFlag needs at least two elements.
    /// </summary>
    private bool IdiotCheck(bool idiotCheck, ref string[] icFlag, string a, string b)
    {
      bool ret = true;
      if (idiotCheck) //true value indicates check the listview to make sure this is a new comparative pair
      {
        // The row to remove is collected and removed only after the foreach over listView1.Items
        // ends, because the collection cannot change during that enumeration.
        ArrayList listviewItems = new ArrayList();
        foreach (ListViewItem x in listView1.Items)
        {
          string originalName = Path.GetFileName(x.SubItems[0].Text);
          string duplicateName = Path.GetFileName(x.SubItems[1].Text);
          if (Path.GetFileName(a) == originalName || Path.GetFileName(a) == duplicateName || Path.GetFileName(b) == originalName || Path.GetFileName(b) == duplicateName)
          {
            string msg = "This matched photo pair has already been identified:\r\n" + 
              "Original)\t{0}\r\nDuplicate)\t{1}\r\n\r\n" + "Do you wish to keep that order?\r\n\r\n" + 
              "Click YES to keep it or click NO to reverse the order to:\r\nOriginal)\t{2}\r\nDuplicate)\t{3}\r\n";
            string messageString = string.Format(msg, originalName, duplicateName, Path.GetFileName(a), Path.GetFileName(b));
            DialogResult dr = MessageBox.Show(messageString, "Duplicates Already Identified - Verify Original/Duplicate Order", 
              MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dr == DialogResult.No)
            {
              listviewItems.Add(x);
              icFlag[0] = x.SubItems[0].Text;
              icFlag[1] = x.SubItems[1].Text;
              ret = true;
              break;
            }
            else
            {
              icFlag[0] = string.Empty;
              icFlag[1] = string.Empty;
              ret = false;
              break;
            }
          }
        }
        if (ret)
        {
          foreach (ListViewItem x in listviewItems)
          {
            listView1.Items.Remove(x);
            break;
          }
          listviewItems.Clear();
        }
        return ret;
      }
      return ret;
    }

    /// <summary>
    /// Encodes the decoded bitmap as BMP in memory. The hash therefore covers pixel data rather
    /// than the JPEG file bytes. Null input gives null.
    /// </summary>
    private static Byte[] GetBytesFromBitmap(Bitmap bmp)
    {
      Byte[] ret = null;

      if (bmp == null)
        return ret;

      MemoryStream ms = new MemoryStream();
      bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
      ret = ms.ToArray();

      return ret;
    }

    /// <summary>
    /// Every .jpg in di1 is checked against every .jpg in di2, and di2 is listed again for each
    /// file in di1. ComparePictureSizes returns a nullable bool, so "== true" treats a missing file
    /// (null) as no match. Here the second loop starts from the beginning even for one folder, so
    /// DupeInColumn drops the reversed pair: after (A,B) is listed, (B,A) is skipped because B is
    /// already a duplicate.
    /// </summary>
    private void PopulateListViewFromFileSize(DirectoryInfo di1, DirectoryInfo di2)
    {
      if (di1 == null || di2 == null)
        return;

      ListViewItem lvi;
      foreach (FileInfo fi1 in di1.GetFiles())
      {
        if (fi1.Extension.ToLower() == ".jpg")
        {
          foreach (FileInfo fi2 in di2.GetFiles())
          {
            if (fi2.Extension.ToLower() == ".jpg")
            {
              if (ComparePictureSizes(fi1, fi2) == true)
              {
                bool skipMatchedFile = false;
                if (di1.FullName == di2.FullName)
                {

                  int check1 = DupeInColumn(fi1, 1);   // first in matched pair? 
                  int check2 = DupeInColumn(fi2, 0);   // second in matched pair? 
                  if ((check1 > 0) || (check2 > 0))
                    skipMatchedFile = true;
                }
                if (!skipMatchedFile)
                {
                  lvi = new ListViewItem();
                  lvi.Text = fi1.FullName;
                  lvi.SubItems.Add(fi2.FullName);
                  lvi.ToolTipText = "Orig)\t" + Path.GetFileName(fi1.FullName) +
                    "\r\nDupe)\t" + Path.GetFileName(fi2.FullName);
                  listView1.Items.Add(lvi);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Column 0 is the original, column 1 the duplicate. Returns 1 at the first row whose cell
    /// matches the full path exactly, else 0, so the result is never above 1.
    /// </summary>
    private int DupeInColumn(FileInfo fi, int column)
    {
      int ret = 0;
      foreach (ListViewItem lvi in listView1.Items)
      {
        if (fi.FullName == lvi.SubItems[column].Text)
        {
          ret += 1;
          return ret;
        }
      }
      return ret;
    }

    /// <summary>
    /// Same as the FileInfo overload, but takes the full path as a string.
    /// </summary>
    private int DupeInColumn(string fi, int column)
    {
      int ret = 0;
      foreach (ListViewItem lvi in listView1.Items)
      {
        if (fi == lvi.SubItems[column].Text)
        {
          ret += 1;
          return ret;
        }
      }
      return ret;
    }

    /// <summary>
    /// GetFiles without options lists only the folder's own files. The same ".jpg" filter is used
    /// by the hashing loops, so their progress bars reach exactly this count.
    /// </summary>
    private static int GetJpgCountInFolder(DirectoryInfo di)
    {
      int ret = 0;
      foreach (FileInfo fi in di.GetFiles())
        if (fi.Extension.ToLower() == ".jpg")
          ret += 1;
      return ret;
    }

    /// <summary>
    /// The list is enabled before it is given focus, because a disabled control cannot take focus.
    /// Selecting item 0 triggers the preview of the first pair.
    /// </summary>
    private static void FocusAndSelectInListView(ListView lv)
    {
      lv.Enabled = true;
      if (lv.Items.Count > 0)
      {
        lv.Items[0].Selected = true;
        lv.Focus();
        lv.FocusedItem = lv.Items[0];
      }
      else
        lv.Focus();
    }

    /// <summary>
    /// Returns null if either file is missing and false if the sizes differ. Otherwise it compares
    /// pixels column by column. A mismatch ends only the inner loop, but isDuplicate stays false
    /// from then on. Both bitmaps are disposed before returning.
    /// </summary>
    private Boolean? ComparePicturePixels(FileInfo fi1, FileInfo fi2)
    {
      Boolean? retVal = null;

      if (!File.Exists(fi1.FullName) || !File.Exists(fi2.FullName))
      {
        //one of the files does not exist...
        return retVal;
      }


      Bitmap image1 = new Bitmap(fi1.FullName);
      Bitmap image2 = new Bitmap(fi2.FullName);



      bool isDuplicate = true;
      if (image1.Width == image2.Width && image1.Height == image2.Height)
      {
        for (int h = 0; h < image1.Width; h++)
        {
          for (int v = 0; v < image1.Height; v++)
          {
            if (image1.GetPixel(h, v) != image2.GetPixel(h, v))
            {
              isDuplicate = false;
              break;
            }
          }
        }
      }
      else
        isDuplicate = false;

      image1.Dispose();
      image2.Dispose();
      image1 = null;
      image2 = null;

      //true value indicates that they are duplicates     
      retVal = isDuplicate;
      return retVal;
    }

    /// <summary>
    /// Two different paths of, for example, 2,048,000 bytes each give true. A file compared with
    /// itself gives false. Returns null when either file is missing.
    /// </summary>
    private Boolean? ComparePictureSizes(FileInfo fi1, FileInfo fi2)
    {
      Boolean? retVal = null;

      if (!File.Exists(fi1.FullName) || !File.Exists(fi2.FullName))
      {
        //one of the files does not exist...
        return retVal;
      }


      bool isDuplicate = false;
      if ((fi1.Length == fi2.Length) && (fi1.FullName != fi2.FullName))
        isDuplicate = true;

      //true value indicates that they are duplicates
      retVal = isDuplicate;
      return retVal;
    }

    /// <summary>
    /// Trailing slashes are trimmed so that File.Exists sees a plain path. Any exception counts as
    /// "not a file".
    /// </summary>
    private bool IsFile(DirectoryInfo di)
    {
      bool retVal = false;
      string fileName = di.FullName;
      fileName = fileName.TrimEnd(new char[] { '\\', '/' });

      try
      {
        if (File.Exists(fileName))
        {
          retVal = true;
        }
      }
      catch
      {
        retVal = false;
      }

      return retVal;
    }

    /// <summary>
    /// The list is disabled while both previews load, so clicks are ignored until both are done.
    /// Changing rows first clears the selection. At that moment SelectedItems is empty, indexing
    /// throws, and the catch only re-enables the list.
    /// </summary>
    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        listView1.Enabled = false;
        LoadPic(listView1.SelectedItems[0].Text, pic1);
        LoadPic(listView1.SelectedItems[0].SubItems[1].Text, pic2);
        btnDeleteDuplicate.Enabled = true;
        listView1.Enabled = true;
        listView1.Focus();
        listView1.FocusedItem = listView1.SelectedItems[0];
      }
      catch
      {
        listView1.Enabled = true;
      }
    }

    /// <summary>
    /// Deletes the file whose path LoadPic put in label2, then removes the first row with that
    /// duplicate path. The row is removed even when the file was already gone.
    /// </summary>
    private void btnDeleteDuplicate_Click(object sender, EventArgs e)
    {
      if (DeletePic(label2.Text))
      {
        pic2.Image = pic2.ErrorImage;
        Application.DoEvents();
      }
      else
      {
        MessageBox.Show("Image does not exist.", "Image Does Not Exist...",
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      foreach (ListViewItem lvi in listView1.Items)
      {
        if (lvi.SubItems[1].Text == label2.Text)
        {
          lvi.Remove();
          break;
        }
      }
    }

    private void btnDeleteOriginal_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Uses the Visual Basic FileSystem helper to send the file to the Recycle Bin, showing only
    /// error dialogs. Returns false without action if the file does not exist.
    /// </summary>
    private bool DeletePic(string pic)
    {
      if (File.Exists(pic))
      {
        FileSystem.DeleteFile(pic, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
        btnDeleteDuplicate.Enabled = false;
        return true;
      }
      return false;
    }

    /// <summary>
    /// UseItemStyleForSubItems must be false for the red ForeColor on one subitem to take effect.
    /// Rows are removed only after the foreach ends, because Items cannot change during
    /// enumeration. The result of DeletePic is not checked, so each checked row is removed anyway.
    /// </summary>
    private void btnDeleteCheckedDuplicates_Click(object sender, EventArgs e)
    {
      ArrayList itemsToRemove = new ArrayList();
      foreach (ListViewItem lvi in listView1.Items)
      {
        if (lvi.Checked)
        {
          lvi.UseItemStyleForSubItems = false;
          DeletePic(lvi.SubItems[1].Text);
          lvi.SubItems[1].ForeColor = Color.Red;
          itemsToRemove.Add(lvi);
        }
      }

      foreach (ListViewItem lvi in itemsToRemove)
        listView1.Items.Remove(lvi);
    }

    /// <summary>
    /// Same as the checked-row handler but applies to every row. Only column-1 files are deleted,
    /// and originals are never touched.
    /// </summary>
    private void btnDeleteAllDuplicates_Click(object sender, EventArgs e)
    {
      ArrayList itemsToRemove = new ArrayList();
      foreach (ListViewItem lvi in listView1.Items)
      {
        lvi.UseItemStyleForSubItems = false;
        DeletePic(lvi.SubItems[1].Text);
        lvi.SubItems[1].ForeColor = Color.Red;
        itemsToRemove.Add(lvi);
      }
      foreach (ListViewItem lvi in itemsToRemove)
        listView1.Items.Remove(lvi);
    }

    /// <summary>
    /// Needs a selected node in both trees. Controls are disabled for the whole run so DoEvents in
    /// the hashing loops cannot start a second comparison. After the run, both nodes get back
    /// treeView2's previous back color.
    /// </summary>
    private void btnCompare_Click(object sender, EventArgs e)
    {
      if (treeView1.SelectedNode == null || treeView2.SelectedNode == null)
        return;
      DisableStuff();
      Color previousBackColor = treeView2.SelectedNode.BackColor;
      treeView1.SelectedNode.BackColor = Color.Yellow;
      treeView2.SelectedNode.BackColor = Color.Yellow;

      TreeNode nd = treeView1.SelectedNode;
      AfterSelect(nd, fe1);

      treeView1.SelectedNode.BackColor = previousBackColor;
      treeView2.SelectedNode.BackColor = previousBackColor;
      EnableStuff();
    }

    /// <summary>
    /// Disables everything that could start a comparison or a deletion while PopulateListView runs.
    /// The list itself stays enabled.
    /// </summary>
    private void DisableStuff()
    {
      treeView1.Enabled = false;
      treeView2.Enabled = false;
      btnCompare.Enabled = false;
      btnDeleteAllDuplicates.Enabled = false;
      btnDeleteDuplicate.Enabled = false;
      btnDeleteCheckedDuplicates.Enabled = false;
      cbxComparisonLevel.Enabled = false;
    }

    /// <summary>
    /// Also enables btnDeleteDuplicate, even when no pair is being previewed.
    /// </summary>
    private void EnableStuff()
    {
      cbxComparisonLevel.Enabled = true;
      btnDeleteCheckedDuplicates.Enabled = true;
      btnDeleteDuplicate.Enabled = true;
      btnDeleteAllDuplicates.Enabled = true;
      btnCompare.Enabled = true;
      treeView1.Enabled = true;
      treeView2.Enabled = true;
    }

    /// <summary>
    /// Together with the BeforeSelect handlers, this keeps exactly one highlighted node per tree.
    /// </summary>
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      e.Node.BackColor = System.Drawing.SystemColors.Highlight;
    }

    private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
    {
      e.Node.BackColor = System.Drawing.SystemColors.Highlight;
    }

    /// <summary>
    /// Clears the highlight on the node losing selection. The empty catch covers the first
    /// selection, when SelectedNode is still null.
    /// </summary>
    private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      try
      {
        treeView1.SelectedNode.BackColor = Color.Transparent;
      }
      catch { }
    }

    private void treeView2_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      try
      {
        treeView2.SelectedNode.BackColor = Color.Transparent;
      }
      catch { }
    }
    #endregion

    #region Protected methods:
    /// <summary>
    /// Disposes the container that holds imageList1 and contextMenuStrip1. fe1 and fe2 are not
    /// disposed here.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// Runs the comparison only when the node maps to a folder. PopulateListView checks both trees
    /// again itself.
    /// </summary>
    private void AfterSelect(TreeNode node, FileExplorer fe)
    {
      DirectoryInfo di = fe.RootDirectory(node);

      bool isFile = IsFile(di);

      if (!isFile)
      {
        PopulateListView();
      }

    }

    #region ========================= Start of Events ============================

    /// <summary>
    /// KeyPreview is set on the form, so F1 reaches this handler even when a child control has
    /// focus. The About box is shown modally and disposed once it closes.
    /// </summary>
    private void DupPhotoFinder_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        About about = new About();
        about.ShowDialog();

        about.Dispose();
        about = null;
      }
    }

    #endregion

    #endregion

    #region ====================== Start of Data Dictionary ======================

    #region ------------------------- Private Data --------------------------

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Each tree has its own explorer, and every handler passes the explorer that matches its tree.
    /// </summary>
    private FileExplorer fe1 = new FileExplorer();
    private FileExplorer fe2 = new FileExplorer();
    private System.Windows.Forms.PictureBox pic2;
    private System.Windows.Forms.PictureBox pic1;
    private System.Windows.Forms.TreeView treeView1;
    private System.Windows.Forms.TreeView treeView2;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ListView listView1;
    #endregion


    #endregion 

    /// <summary>
    /// Checking a row only writes to the console. The delete handlers read the Checked property
    /// directly.
    /// </summary>
    private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      Console.WriteLine("XXXXXXXXXXXXXXXXX");
    }
  }
}
