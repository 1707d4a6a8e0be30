/*
 * A fixed-size About dialog that shows the program name and the assembly's version number; its OK
 * button, also bound to Enter and Escape, closes it.
 */
using System;
using System.Windows.Forms;

namespace DuplicatePhotoFinder
{
  public class About : Form
  {
    public About()
    {
      InitializeComponent();
      lblName.Text = "Duplicate Photo Finder";
      lblVersion.Text = "Version " + typeof(About).Assembly.GetName().Version.ToString();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      Close();
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblName = new System.Windows.Forms.Label();
      this.lblVersion = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblName
      // 
      this.lblName.AutoSize = true;
      this.lblName.Location = new System.Drawing.Point(12, 15);
      this.lblName.Name = "lblName";
      // 
      // lblVersion
      // 
      this.lblVersion.AutoSize = true;
      this.lblVersion.Location = new System.Drawing.Point(12, 40);
      this.lblVersion.Name = "lblVersion";
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(177, 70);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // About
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnOK;
      this.ClientSize = new System.Drawing.Size(264, 105);
      this.Controls.Add(this.lblName);
      this.Controls.Add(this.lblVersion);
      this.Controls.Add(this.btnOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "About";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About Duplicate Photo Finder";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private Label lblName;
    private Label lblVersion;
    private Button btnOK;
  }
}
