/*
 * Builds and lazily fills a Windows Forms tree of folders and JPEG files. CreateTree adds
 * top-level nodes for the desktop, documents, pictures and every drive, each holding one empty
 * placeholder child so the tree shows an expand glyph. When a node is expanded, EnumerateDirectory
 * maps it to a real folder through RootDirectory, then swaps the placeholder for that folder's
 * subfolders (each again with a placeholder) and its .jpg files. Node Text is the only link
 * between tree and disk, because RootDirectory rebuilds the path from the node's FullPath.
 */
namespace DuplicatePhotoFinder
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.FileIO;

    /// <summary>
    /// FileExplorer
    /// </summary>
    internal class FileExplorer
    {
        /// <summary>
        /// Initializes a new instance of the FileExplorer class
        /// </summary>
        public FileExplorer()
        {
        }

        /// <summary>
        /// Create Tree
        /// </summary>
        /// <param name="treeView">The target tree view</param>
        /// <returns>Returns bool value</returns>
        public bool CreateTree(TreeView treeView)
        {
            // Stays false unless at least one drive node is added; the three folder nodes alone
            // never set it, and any exception resets it to false.
            bool treeViewCreated = false;
            try
            {
                TreeNode desktop = new TreeNode();
                desktop.Text = "Desktop";
                desktop.Tag = "Desktop"; 
                desktop.ImageIndex = 0;
                desktop.SelectedImageIndex = 0;
                // Empty placeholder child; EnumerateDirectory removes it as the first child before
                // adding the real entries.
                desktop.Nodes.Add(string.Empty);
                treeView.Nodes.Add(desktop);

                TreeNode myDocuments = new TreeNode();
                myDocuments.Text = "My Documents";
                myDocuments.Tag = "My Documents"; 
                myDocuments.ImageIndex = 1;
                myDocuments.SelectedImageIndex = 1;
                myDocuments.Nodes.Add(string.Empty);
                treeView.Nodes.Add(myDocuments);

                TreeNode myPictures = new TreeNode();
                myPictures.Text = "My Pictures";
                myPictures.Tag = "My Pictures";
                myPictures.ImageIndex = 2;
                myPictures.SelectedImageIndex = 2;
                myPictures.Nodes.Add(string.Empty);
                treeView.Nodes.Add(myPictures);

                DriveInfo[] driveInfoList = DriveInfo.GetDrives();
                TreeNode driveNode;
                foreach (DriveInfo drive in driveInfoList)
                {
                    driveNode = new TreeNode();
                    // CD drives get image 4 and fixed drives get image 3, while removable drives
                    // and every other drive type share image 5.
                    if (drive.DriveType == DriveType.CDRom)
                    {
                        driveNode.ImageIndex = 4;
                        driveNode.SelectedImageIndex = 4;
                    }
                    else if (drive.DriveType == DriveType.Fixed)
                    {
                        driveNode.ImageIndex = 3;
                        driveNode.SelectedImageIndex = 3;
                    }
                    else if (drive.DriveType == DriveType.Removable)
                    {
                        driveNode.ImageIndex = 5;
                        driveNode.SelectedImageIndex = 5;
                    }
                    else
                    {
                        driveNode.ImageIndex = 5;
                        driveNode.SelectedImageIndex = 5;
                    }

                    // Drive names end in a backslash, such as C:\, and RootDirectory's fallback
                    // branch turns this text directly into the path.
                    driveNode.Text = drive.Name;
                    driveNode.Nodes.Add(string.Empty);
                    treeView.Nodes.Add(driveNode);
                    treeViewCreated = true;
                }
            }
            catch (Exception)
            {
                treeViewCreated = false;
            }

            return treeViewCreated;
        }

        /// <summary>
        /// Enumerate Directory
        /// </summary>
        /// <param name="parentNode">Source node</param>
        /// <returns>Returns TreeNode value</returns>
        public TreeNode EnumerateDirectory(TreeNode parentNode)
        {
            try
            {
                // Expects the node's placeholder to still be its first child, so call this once
                // per node; the placeholder is removed before the folder is read.
                DirectoryInfo directoryInfo = this.RootDirectory(parentNode);
                parentNode.Nodes[0].Remove();
                TreeNode subNode;
                // If listing fails, for example on a denied or unready drive, the catch leaves the
                // node with its placeholder gone and only the entries added so far.
                foreach (DirectoryInfo dirInfo in directoryInfo.GetDirectories())
                {
                    subNode = new TreeNode();
                    subNode.Text = dirInfo.Name;
                    subNode.ImageIndex = 6;
                    subNode.SelectedImageIndex = 6;
                    subNode.Nodes.Add(string.Empty);
                    parentNode.Nodes.Add(subNode);
                }

                TreeNode fileNode;
                foreach (FileInfo fileInfo in directoryInfo.GetFiles())
                { 
                    // The suffix test ignores case, so photo.JPG is listed while picture.jpeg and
                    // photo.png are not.
                    if (fileInfo.Name.ToLower().EndsWith("jpg"))
                    {
                        fileNode = new TreeNode();
                        fileNode.Text = fileInfo.Name;
                        fileNode.ImageIndex = 11;
                        fileNode.SelectedImageIndex = 11;
                        parentNode.Nodes.Add(fileNode);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Returns the same node it was given, now filled, or only partly filled when an
            // exception stopped the listing.
            return parentNode;
        }

        /// <summary>
        /// Root Directory
        /// </summary>
        /// <param name="node">Source node</param>
        /// <returns>Returns DirectoryInfo value</returns>
        public DirectoryInfo RootDirectory(TreeNode node)
        {
            // The first FullPath segment is a root node's Text, so the three folder names must
            // match the texts set in CreateTree exactly.
            char[] separator = { '\\' };
            string[] path = node.FullPath.Split(separator);
            DirectoryInfo directoryInfo;
            string finalPath = string.Empty;

            // For a node at Desktop\Trips\Rome, this yields the desktop folder path followed by
            // \Trips\Rome\.
            if (path.GetValue(0).ToString() == "Desktop")
            {
                finalPath = SpecialDirectories.Desktop + "\\";
                for (int i = 1; i < path.Length; i++)
                {
                    finalPath += path[i] + "\\";
                }

                directoryInfo = new DirectoryInfo(finalPath);
            }
            else if (path.GetValue(0).ToString() == "My Documents")
            {
                finalPath = SpecialDirectories.MyDocuments + "\\";
                for (int i = 1; i < path.Length; i++)
                {
                    finalPath += path[i] + "\\";
                }

                directoryInfo = new DirectoryInfo(finalPath);
            }
            else if (path.GetValue(0).ToString() == "My Pictures")
            {
                finalPath = SpecialDirectories.MyPictures + "\\";
                for (int i = 1; i < path.Length; i++)
                {
                    finalPath += path[i] + "\\";
                }

                directoryInfo = new DirectoryInfo(finalPath);
            }
            else
            {
                // Drive nodes and their children start their FullPath with the drive name, so
                // FullPath is used directly with a trailing separator. A drive name already ends in
                // a separator ("/" on Mono), so the one joined after it is dropped: Mono refuses
                // "/\" as a UNC path.
                string driveSeparator = Path.DirectorySeparatorChar.ToString();
                directoryInfo = new DirectoryInfo((node.FullPath + "\\").Replace(driveSeparator + "\\", driveSeparator));
            }

            return directoryInfo;
        }
    }
}
