/*
 * Lets the user pick an .ekf file and reads it through EKFFileConverter, first asking for a
 * password and user type when the file's storage-state byte marks it encrypted. On success it
 * hands the extracted file to an embedded KeyManagementControl, which then takes over the parent's
 * area. The m_isTopUI flag chooses which view initControl, resizeControl and saveData work on. A
 * successful load clears the flag, and the key view's close event sets it again and re-runs
 * initControl on the same parent. While the key view is active, this control is still added to the
 * parent but left hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Global;
using Controls;

namespace SecureFunc
{
    public partial class BrowseForEncryptionKeyFile : BaseFunctionControl
    {
        /// <summary>
        /// One key view instance is created with this control and reused for every file loaded, so
        /// its close event only needs subscribing once.
        /// </summary>
        KeyManagementControl m_keyView = new KeyManagementControl();
        /// <summary>
        /// True while this browse view is shown. When false, initControl, resizeControl and
        /// saveData pass the work to m_keyView.
        /// </summary>
        bool m_isTopUI = true;
        public BrowseForEncryptionKeyFile()
        {
            InitializeComponent();
            // Because of this subscription, closing the key view always returns to this browse
            // view.
            m_keyView.closeEKFEventHandler += new KeyManagementControl.closeEKFEvent(m_keyView_closeEKFEventHandler);
        }

        void m_keyView_closeEKFEventHandler()
        {
            // Relies on this.Parent having been set by an earlier initControl or resizeControl
            // call; the browse view is laid out again over the parent's full client area.
            m_isTopUI = true;
            this.initControl(this.Parent, this.Parent.ClientRectangle);
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.Title = Properties.Resources.P_SelectFile;
            openfiledialog.Filter = string.Format("{0}(*.ekf)|*.ekf", Properties.Resources.P_EKFDataFile);

            if (openfiledialog.ShowDialog(this) == DialogResult.OK)
            {
                // LoadFile reads the path from tbxPath, so it must be set before the call; it is
                // cleared afterwards so the read-only box is empty once the load finishes
                // normally.
                tbxPath.Text = openfiledialog.FileName;
                LoadFile();
                tbxPath.Text = "";
            }
        }

        private void LoadFile()
        {
            // The whole file is read into memory only to inspect its header byte; the converter
            // later reads the file again by path.
            byte[] bytes = System.IO.File.ReadAllBytes(tbxPath.Text);
            // The temp folder is emptied before the file is read. A failure here propagates, and
            // no error box is shown.
            deleteFilesInFolder(Global.Environment.Instance.tempdataFolderPath);
            string errmsg = "";
           
            #region  文件已经被加密
            // The byte at index 3 gives the storage state and decides whether a password is asked
            // for; a shorter file is read as not encrypted, and ReadFile refuses it.
            if (bytes.Length > 3 && bytes[3] == Convert.ToByte(ENUM_STORAGESTATE.ENCRYPTED))
            {
                // 验证密码
                EKFPwdConfirmForm ekfPwdForm = new EKFPwdConfirmForm();
                ekfPwdForm.CenterParent = this;
                if (ekfPwdForm.ShowDialog() == DialogResult.OK)
                {
                    string pwd = ekfPwdForm.getPwd();
                    bool isAdmin = ekfPwdForm.isAdmin;
                    
                    // ReadFile reports failure through errmsg, not through its return value; a
                    // non-empty message means param is not used.
                    EKFParam param = EKFFileConverter.ReadFile(pwd, isAdmin, tbxPath.Text, ref errmsg);
                    if (!String.IsNullOrEmpty(errmsg))
                    {
                        MessageBox.Show(errmsg, Properties.Resources.P_Error);
                    }
                    else
                    {
                        // The file at param.filePath is deleted right after this call, so anything
                        // the key view needs from it has to be taken inside initFileParam.
                        m_keyView.initFileParam(param.filePath, isAdmin);
                        System.IO.File.Delete(param.filePath);
                        m_keyView.initControl(this.Parent, this.Parent.ClientRectangle);
                        // Cleared only after the key view is set up, so later resize and save
                        // calls go to it; on any error the browse view stays in charge.
                        m_isTopUI = false;
                    }
                }
                // Reached for both the OK and the cancel outcome of the password dialog.
                ekfPwdForm.Dispose();
            }
            #endregion


            #region  文件没有被加密
            else
            {
                bool isAdmin = true;
                // An unencrypted file is read with an empty password and admin rights, so the key
                // view opens in admin mode without asking the user anything.
                EKFParam param = EKFFileConverter.ReadFile("", isAdmin, tbxPath.Text, ref errmsg);
                if (!String.IsNullOrEmpty(errmsg))
                {
                    MessageBox.Show(errmsg, Properties.Resources.P_Error);
                }
                else
                {
                    m_keyView.initFileParam(param.filePath, true);
                    System.IO.File.Delete(param.filePath);
                    m_keyView.initControl(this.Parent, this.Parent.ClientRectangle);
                    m_isTopUI = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Removes only the entries directly in the folder that are not directories; subfolders and
        /// their contents are left. DirectoryInfo.GetFileSystemInfos throws if the folder does not
        /// exist.
        /// </summary>
        private void deleteFilesInFolder(string folderPath)
        {
            System.IO.DirectoryInfo folderInfo = new System.IO.DirectoryInfo(folderPath);
            System.IO.FileSystemInfo[] files = folderInfo.GetFileSystemInfos();

            foreach (System.IO.FileSystemInfo info in files)
            {
                if (!(info is System.IO.DirectoryInfo))
                {
                    System.IO.File.Delete(info.FullName);
                }
            }
        }

        /// <summary>
        /// Fits this control to rect on parent and brings it to the front. In key-view mode it runs
        /// initStep and returns the key view's resizeControl result; otherwise it shows itself and
        /// returns Rectangle.Empty.
        /// </summary>
        public override Rectangle initControl(Control parent, Rectangle rect)
        {
            // Hidden before moving so it is not drawn at the old bounds; in key-view mode it stays
            // hidden.
            this.Visible = false;
            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            parent.Controls.Add(this);
            this.BringToFront();
            if (!m_isTopUI)
            {
                m_keyView.initStep();
                return m_keyView.resizeControl(parent,rect);
            }
            else
            {
                Visible = true;
                return Rectangle.Empty;
            }

        }

       

        /// <summary>
        /// Same layout as initControl but without initStep, so a resize does not call the key
        /// view's step setup again.
        /// </summary>
        public override Rectangle resizeControl(Control parent, Rectangle rect)
        {
            this.Location = rect.Location;
            this.Height = rect.Height;
            this.Width = rect.Width;
            Visible = false;
            parent.Controls.Add(this);
            this.BringToFront();
            if (!m_isTopUI)
            {
                return m_keyView.resizeControl(parent, rect);
            }
            else
            {
                Visible = true;
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// This view contributes no function menu.
        /// </summary>
        public override string getFunctionMenu()
        {
            return "";
        }

        public override void saveData()
        {
            // Saving has an effect only while the key view is shown; the browse view holds nothing
            // to save.
            if (!m_isTopUI)
            {
                m_keyView.saveData();
            }
        }
    }
}
