using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using DuplicatePhotoFinder.Exif;

namespace DuplicatePhotoFinder
{
  partial class DupPhotoFinder
  {

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DupPhotoFinder));
      this.pic2 = new System.Windows.Forms.PictureBox();
      this.pic1 = new System.Windows.Forms.PictureBox();
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.treeView2 = new System.Windows.Forms.TreeView();
      this.listView1 = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.btnDeleteOriginal = new System.Windows.Forms.Button();
      this.btnDeleteDuplicate = new System.Windows.Forms.Button();
      this.btnDeleteCheckedDuplicates = new System.Windows.Forms.Button();
      this.btnDeleteAllDuplicates = new System.Windows.Forms.Button();
      this.cbxComparisonLevel = new System.Windows.Forms.ComboBox();
      this.lblOriginal = new System.Windows.Forms.Label();
      this.lblDuplicates = new System.Windows.Forms.Label();
      this.btnCompare = new System.Windows.Forms.Button();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.lblOrigSpeed = new System.Windows.Forms.Label();
      this.lblDupeSpeed = new System.Windows.Forms.Label();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
      this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
      ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pic2
      // 
      this.pic2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.pic2.Location = new System.Drawing.Point(260, 369);
      this.pic2.Name = "pic2";
      this.pic2.Size = new System.Drawing.Size(240, 160);
      this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pic2.TabIndex = 0;
      this.pic2.TabStop = false;
      // 
      // pic1
      // 
      this.pic1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.pic1.Location = new System.Drawing.Point(259, 123);
      this.pic1.Name = "pic1";
      this.pic1.Size = new System.Drawing.Size(240, 160);
      this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pic1.TabIndex = 1;
      this.pic1.TabStop = false;
      // 
      // treeView1
      // 
      this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.treeView1.ImageIndex = 0;
      this.treeView1.ImageList = this.imageList1;
      this.treeView1.Location = new System.Drawing.Point(12, 63);
      this.treeView1.Name = "treeView1";
      this.treeView1.SelectedImageIndex = 0;
      this.treeView1.Size = new System.Drawing.Size(241, 220);
      this.treeView1.TabIndex = 2;
      this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
      this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
      this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
      this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "Desktop.ico");
      this.imageList1.Images.SetKeyName(1, "MyDocuments.ico");
      this.imageList1.Images.SetKeyName(2, "MyPictures.ico");
      this.imageList1.Images.SetKeyName(3, "EmptyDrive.ico");
      this.imageList1.Images.SetKeyName(4, "CD_Drive.ico");
      this.imageList1.Images.SetKeyName(5, "UnknownDrive.ico");
      this.imageList1.Images.SetKeyName(6, "folder7.ico");
      this.imageList1.Images.SetKeyName(7, "ImageFile.ico");
      this.imageList1.Images.SetKeyName(8, "computer7.ico");
      this.imageList1.Images.SetKeyName(9, "Doc.ico");
      this.imageList1.Images.SetKeyName(10, "genericpicture.ico");
      this.imageList1.Images.SetKeyName(11, "jpg.ico");
      // 
      // treeView2
      // 
      this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.treeView2.ImageIndex = 0;
      this.treeView2.ImageList = this.imageList1;
      this.treeView2.Location = new System.Drawing.Point(13, 309);
      this.treeView2.Name = "treeView2";
      this.treeView2.SelectedImageIndex = 0;
      this.treeView2.Size = new System.Drawing.Size(241, 220);
      this.treeView2.TabIndex = 3;
      this.treeView2.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView2_BeforeExpand);
      this.treeView2.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView2_BeforeSelect);
      this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
      this.treeView2.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseClick);
      // 
      // listView1
      // 
      this.listView1.Alignment = System.Windows.Forms.ListViewAlignment.Left;
      this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listView1.CheckBoxes = true;
      this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
      this.listView1.FullRowSelect = true;
      this.listView1.GridLines = true;
      this.listView1.Location = new System.Drawing.Point(13, 535);
      this.listView1.MultiSelect = false;
      this.listView1.Name = "listView1";
      this.listView1.ShowItemToolTips = true;
      this.listView1.Size = new System.Drawing.Size(487, 161);
      this.listView1.TabIndex = 50;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View = System.Windows.Forms.View.Details;
      this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
      this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Originals";
      this.columnHeader1.Width = 243;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Duplicates";
      this.columnHeader2.Width = 227;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.label1.Location = new System.Drawing.Point(260, 44);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(239, 76);
      this.label1.TabIndex = 5;
      this.label1.Text = "Original picture file name";
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.label2.Location = new System.Drawing.Point(261, 293);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(239, 73);
      this.label2.TabIndex = 6;
      this.label2.Text = "Duplicate picture file name";
      // 
      // btnDeleteOriginal
      // 
      this.btnDeleteOriginal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.btnDeleteOriginal.Location = new System.Drawing.Point(505, 63);
      this.btnDeleteOriginal.Name = "btnDeleteOriginal";
      this.btnDeleteOriginal.Size = new System.Drawing.Size(71, 42);
      this.btnDeleteOriginal.TabIndex = 7;
      this.btnDeleteOriginal.Text = "Delete This Original";
      this.btnDeleteOriginal.UseVisualStyleBackColor = true;
      this.btnDeleteOriginal.Visible = false;
      this.btnDeleteOriginal.Click += new System.EventHandler(this.btnDeleteOriginal_Click);
      // 
      // btnDeleteDuplicate
      // 
      this.btnDeleteDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.btnDeleteDuplicate.Enabled = false;
      this.btnDeleteDuplicate.Location = new System.Drawing.Point(506, 309);
      this.btnDeleteDuplicate.Name = "btnDeleteDuplicate";
      this.btnDeleteDuplicate.Size = new System.Drawing.Size(71, 65);
      this.btnDeleteDuplicate.TabIndex = 7;
      this.btnDeleteDuplicate.TabStop = false;
      this.btnDeleteDuplicate.Text = "Delete This Duplicate";
      this.btnDeleteDuplicate.UseVisualStyleBackColor = true;
      this.btnDeleteDuplicate.Click += new System.EventHandler(this.btnDeleteDuplicate_Click);
      // 
      // btnDeleteCheckedDuplicates
      // 
      this.btnDeleteCheckedDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.btnDeleteCheckedDuplicates.Location = new System.Drawing.Point(506, 535);
      this.btnDeleteCheckedDuplicates.Name = "btnDeleteCheckedDuplicates";
      this.btnDeleteCheckedDuplicates.Size = new System.Drawing.Size(71, 60);
      this.btnDeleteCheckedDuplicates.TabIndex = 8;
      this.btnDeleteCheckedDuplicates.TabStop = false;
      this.btnDeleteCheckedDuplicates.Text = "Delete Checked Duplicates";
      this.btnDeleteCheckedDuplicates.UseVisualStyleBackColor = true;
      this.btnDeleteCheckedDuplicates.Click += new System.EventHandler(this.btnDeleteCheckedDuplicates_Click);
      // 
      // btnDeleteAllDuplicates
      // 
      this.btnDeleteAllDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDeleteAllDuplicates.Location = new System.Drawing.Point(506, 636);
      this.btnDeleteAllDuplicates.Name = "btnDeleteAllDuplicates";
      this.btnDeleteAllDuplicates.Size = new System.Drawing.Size(71, 60);
      this.btnDeleteAllDuplicates.TabIndex = 9;
      this.btnDeleteAllDuplicates.TabStop = false;
      this.btnDeleteAllDuplicates.Text = "Delete All Duplicates";
      this.btnDeleteAllDuplicates.UseVisualStyleBackColor = true;
      this.btnDeleteAllDuplicates.Click += new System.EventHandler(this.btnDeleteAllDuplicates_Click);
      // 
      // cbxComparisonLevel
      // 
      this.cbxComparisonLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxComparisonLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxComparisonLevel.FormattingEnabled = true;
      this.cbxComparisonLevel.Items.AddRange(new object[] {
            "Simple - Compares file sizes - Fast, medium reliability",
            "File Signature - Compares file hashes - Very Slow, highly reliability (includes E" +
                "XIF differrences)",
            "Photo Signature - Compares pixel hashes - Very Slow, highly reliability (excludes" +
                " EXIF differences)"});
      this.cbxComparisonLevel.Location = new System.Drawing.Point(13, 13);
      this.cbxComparisonLevel.Name = "cbxComparisonLevel";
      this.cbxComparisonLevel.Size = new System.Drawing.Size(487, 21);
      this.cbxComparisonLevel.TabIndex = 1;
      // 
      // lblOriginal
      // 
      this.lblOriginal.AutoSize = true;
      this.lblOriginal.Location = new System.Drawing.Point(13, 44);
      this.lblOriginal.Name = "lblOriginal";
      this.lblOriginal.Size = new System.Drawing.Size(79, 13);
      this.lblOriginal.TabIndex = 13;
      this.lblOriginal.Text = "Originals Folder";
      // 
      // lblDuplicates
      // 
      this.lblDuplicates.AutoSize = true;
      this.lblDuplicates.Location = new System.Drawing.Point(13, 293);
      this.lblDuplicates.Name = "lblDuplicates";
      this.lblDuplicates.Size = new System.Drawing.Size(89, 13);
      this.lblDuplicates.TabIndex = 14;
      this.lblDuplicates.Text = "Duplicates Folder";
      // 
      // btnCompare
      // 
      this.btnCompare.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.btnCompare.Location = new System.Drawing.Point(505, 63);
      this.btnCompare.Name = "btnCompare";
      this.btnCompare.Size = new System.Drawing.Size(71, 65);
      this.btnCompare.TabIndex = 4;
      this.btnCompare.Text = "Compare Photos Now";
      this.btnCompare.UseVisualStyleBackColor = true;
      this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
      // 
      // lblOrigSpeed
      // 
      this.lblOrigSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lblOrigSpeed.AutoSize = true;
      this.lblOrigSpeed.Location = new System.Drawing.Point(505, 269);
      this.lblOrigSpeed.Name = "lblOrigSpeed";
      this.lblOrigSpeed.Size = new System.Drawing.Size(0, 13);
      this.lblOrigSpeed.TabIndex = 51;
      // 
      // lblDupeSpeed
      // 
      this.lblDupeSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
      this.lblDupeSpeed.AutoSize = true;
      this.lblDupeSpeed.Location = new System.Drawing.Point(505, 515);
      this.lblDupeSpeed.Name = "lblDupeSpeed";
      this.lblDupeSpeed.Size = new System.Drawing.Size(0, 13);
      this.lblDupeSpeed.TabIndex = 52;
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel3,
            this.toolStripProgressBar2});
      this.statusStrip1.Location = new System.Drawing.Point(0, 701);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(587, 22);
      this.statusStrip1.TabIndex = 53;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new System.Drawing.Size(39, 17);
      this.toolStripStatusLabel1.Text = "Ready";
      // 
      // toolStripStatusLabel2
      // 
      this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
      this.toolStripStatusLabel2.Size = new System.Drawing.Size(91, 17);
      this.toolStripStatusLabel2.Text = "Original Folder: ";
      // 
      // toolStripProgressBar1
      // 
      this.toolStripProgressBar1.Name = "toolStripProgressBar1";
      this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
      // 
      // toolStripStatusLabel3
      // 
      this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
      this.toolStripStatusLabel3.Size = new System.Drawing.Size(99, 17);
      this.toolStripStatusLabel3.Text = "Duplicate Folder: ";
      // 
      // toolStripProgressBar2
      // 
      this.toolStripProgressBar2.Name = "toolStripProgressBar2";
      this.toolStripProgressBar2.Size = new System.Drawing.Size(100, 16);
      // 
      // DupPhotoFinder
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(587, 723);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.lblDupeSpeed);
      this.Controls.Add(this.lblOrigSpeed);
      this.Controls.Add(this.lblDuplicates);
      this.Controls.Add(this.lblOriginal);
      this.Controls.Add(this.btnCompare);
      this.Controls.Add(this.cbxComparisonLevel);
      this.Controls.Add(this.btnDeleteCheckedDuplicates);
      this.Controls.Add(this.listView1);
      this.Controls.Add(this.btnDeleteDuplicate);
      this.Controls.Add(this.btnDeleteAllDuplicates);
      this.Controls.Add(this.treeView2);
      this.Controls.Add(this.btnDeleteOriginal);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.treeView1);
      this.Controls.Add(this.pic1);
      this.Controls.Add(this.pic2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimumSize = new System.Drawing.Size(603, 642);
      this.Name = "DupPhotoFinder";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Duplicate Photo Finder";
      this.Load += new System.EventHandler(this.DupPhotoFinder_Load);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DupPhotoFinder_KeyUp);
      ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private Label label1;
    private Label label2;
    private Button btnDeleteOriginal;
    private Button btnDeleteDuplicate;
    private Button btnDeleteCheckedDuplicates;
    private Button btnDeleteAllDuplicates;
    private ComboBox cbxComparisonLevel;
    private Label lblOriginal;
    private Label lblDuplicates;
    private Button btnCompare;
    private ContextMenuStrip contextMenuStrip1;
    private Label lblOrigSpeed;
    private Label lblDupeSpeed;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripStatusLabel toolStripStatusLabel2;
    private ToolStripProgressBar toolStripProgressBar1;
    private ToolStripStatusLabel toolStripStatusLabel3;
    private ToolStripProgressBar toolStripProgressBar2;
  }
}
