using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DuplicatePhotoFinder.Tests
{
  /// <summary>
  /// The main form as Program.Main builds it, shown, with its handlers reached as a click does,
  /// and a temporary folder of photos made in code.
  /// </summary>
  internal sealed class TestForm : IDisposable
  {
    public readonly DupPhotoFinder Form = new DupPhotoFinder();
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "dpf-" + Guid.NewGuid().ToString("N"));

    public TestForm()
    {
      Directory.CreateDirectory(Dir);
      Form.Show();
    }

    public T Get<T>(string field)
    {
      return (T)typeof(DupPhotoFinder).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    public void Call(string handler, params object[] args)
    {
      typeof(DupPhotoFinder).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
    }

    public void Click(string button)
    {
      Call(button + "_Click", Get<Button>(button), EventArgs.Empty);
    }

    /// <summary>
    /// Expands the tree from its "/" drive node down to the path, as a user does, and returns its node.
    /// </summary>
    public TreeNode Node(string tree, string path)
    {
      TreeNode node = Get<TreeView>(tree).Nodes.Cast<TreeNode>().First(n => n.Text == "/");
      foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
      {
        node.Expand();
        node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == part);
      }
      return node;
    }

    /// <summary>
    /// Picks the folders in the two trees and the level, then clicks "Compare Photos Now".
    /// </summary>
    public void Compare(int level, string path1, string path2)
    {
      Get<ComboBox>("cbxComparisonLevel").SelectedIndex = level;
      Get<TreeView>("treeView1").SelectedNode = Node("treeView1", path1);
      Get<TreeView>("treeView2").SelectedNode = Node("treeView2", path2);
      Click("btnCompare");
    }

    public string[][] Rows
    {
      get { return Get<ListView>("listView1").Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text }).ToArray(); }
    }

    /// <summary>
    /// Runs the action; the modal form it opens (a message box is one under Mono) is handed to
    /// answer, which closes it. Returns the modal form's title, or null when none opened.
    /// </summary>
    public static string WhileModal(Action action, Action<Form> answer)
    {
      string title = null;
      using (Timer timer = new Timer { Interval = 50 })
      {
        timer.Tick += (s, e) =>
        {
          Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
          if (modal != null)
          {
            timer.Stop();
            title = modal.Text;
            answer(modal);
          }
        };
        timer.Start();
        action();
      }
      return title;
    }

    public static string Answer(DialogResult result, Action action)
    {
      return WhileModal(action, f => f.DialogResult = result);
    }

    /// <summary>
    /// Writes a JPEG of one colour; with an orientation, a hand-built EXIF APP1 segment holding
    /// tag 274 in little-endian (II) or big-endian (MM) order follows the start of image.
    /// </summary>
    public string Photo(string name, int width, int height, Color color, int orientation = 0, bool bigEndian = false)
    {
      string path = Path.Combine(Dir, name);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      MemoryStream jpeg = new MemoryStream();
      using (Bitmap bmp = new Bitmap(width, height))
      {
        using (Graphics g = Graphics.FromImage(bmp))
          g.Clear(color);
        bmp.Save(jpeg, ImageFormat.Jpeg);
      }
      byte[] bytes = jpeg.ToArray();
      if (orientation != 0)
      {
        byte[] app1 = new byte[36];
        Action<int, int, int> put = (at, size, value) =>
        {
          for (int i = 0; i < size; i++)
            app1[at + (bigEndian ? size - 1 - i : i)] = (byte)(value >> (8 * i));
        };
        app1[0] = 0xFF; app1[1] = 0xE1; app1[3] = 34;
        Array.Copy(new byte[] { (byte)'E', (byte)'x', (byte)'i', (byte)'f' }, 0, app1, 4, 4);
        app1[10] = app1[11] = (byte)(bigEndian ? 'M' : 'I');
        put(12, 2, 42); put(14, 4, 8);                    // TIFF header, IFD0 at 8
        put(18, 2, 1);                                    // one entry:
        put(20, 2, 274); put(22, 2, 3); put(24, 4, 1); put(28, 2, orientation); // Orientation, SHORT
        bytes = bytes.Take(2).Concat(app1).Concat(bytes.Skip(2)).ToArray();
      }
      File.WriteAllBytes(path, bytes);
      return path;
    }

    public string Copy(string from, string name)
    {
      string path = Path.Combine(Dir, name);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.Copy(from, path);
      return path;
    }

    public void Dispose()
    {
      Form.Dispose();
      Directory.Delete(Dir, true);
    }
  }
}
