/*
 * Lets the user choose a destination folder and which tag (none, title, genre or comment) goes
 * into file names. The constructor copies the current folder and tag choice from a FolderInfo, and
 * the Load handler checks the matching radio button. The folder button can replace the pending
 * path. OK writes the path and tag back to the owner's FoldInfo only after a test write to the
 * folder succeeds. Cancel closes without changing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace JpegTagEditor
{
    public class FormSetFolder : Form
    {
        private System.Windows.Forms.TextBox txtDeflt;
        private System.Windows.Forms.Button btnOpnDialg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpFname;
        private System.Windows.Forms.RadioButton rdCom;
        private System.Windows.Forms.RadioButton rdGnr;
        private System.Windows.Forms.RadioButton rdTitl;
        private System.Windows.Forms.RadioButton rdNC;
        private System.Windows.Forms.Button btnCan;
        /// <summary>
        /// Pending destination folder. It reaches the owner's settings only when OK passes the
        /// write check.
        /// </summary>
        private String path;
        /// <summary>
        /// Tag choice taken at construction, used only by the Load handler to preselect a radio
        /// button.
        /// </summary>
        private jpgTag jPls;
        private FolderInfo fldInf;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.txtDeflt = new System.Windows.Forms.TextBox();
            this.btnOpnDialg = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.grpFname = new System.Windows.Forms.GroupBox();
            this.rdCom = new System.Windows.Forms.RadioButton();
            this.rdGnr = new System.Windows.Forms.RadioButton();
            this.rdTitl = new System.Windows.Forms.RadioButton();
            this.rdNC = new System.Windows.Forms.RadioButton();
            this.btnCan = new System.Windows.Forms.Button();
            this.grpFname.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDeflt
            // 
            this.txtDeflt.Enabled = false;
            this.txtDeflt.Location = new System.Drawing.Point(11, 38);
            this.txtDeflt.Name = "txtDeflt";
            this.txtDeflt.Size = new System.Drawing.Size(265, 19);
            this.txtDeflt.TabIndex = 0;
            this.txtDeflt.TabStop = false;
            // 
            // btnOpnDialg
            // 
            this.btnOpnDialg.Location = new System.Drawing.Point(197, 9);
            this.btnOpnDialg.Name = "btnOpnDialg";
            this.btnOpnDialg.Size = new System.Drawing.Size(75, 23);
            this.btnOpnDialg.TabIndex = 0;
            this.btnOpnDialg.Text = "フォルダ選択";
            this.btnOpnDialg.UseVisualStyleBackColor = true;
            this.btnOpnDialg.Click += new System.EventHandler(this.btnOpnDialg_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(98, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "決定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "コピー先フォルダ";
            // 
            // grpFname
            // 
            this.grpFname.Controls.Add(this.rdCom);
            this.grpFname.Controls.Add(this.rdGnr);
            this.grpFname.Controls.Add(this.rdTitl);
            this.grpFname.Controls.Add(this.rdNC);
            this.grpFname.Location = new System.Drawing.Point(14, 71);
            this.grpFname.Name = "grpFname";
            this.grpFname.Size = new System.Drawing.Size(257, 47);
            this.grpFname.TabIndex = 6;
            this.grpFname.TabStop = false;
            this.grpFname.Text = "ファイル名に含めるもの";
            // 
            // rdCom
            // 
            this.rdCom.AutoSize = true;
            this.rdCom.Location = new System.Drawing.Point(188, 19);
            this.rdCom.Name = "rdCom";
            this.rdCom.Size = new System.Drawing.Size(56, 16);
            this.rdCom.TabIndex = 3;
            this.rdCom.TabStop = true;
            this.rdCom.Text = "コメント";
            this.rdCom.UseVisualStyleBackColor = true;
            // 
            // rdGnr
            // 
            this.rdGnr.AutoSize = true;
            this.rdGnr.Location = new System.Drawing.Point(121, 19);
            this.rdGnr.Name = "rdGnr";
            this.rdGnr.Size = new System.Drawing.Size(60, 16);
            this.rdGnr.TabIndex = 2;
            this.rdGnr.TabStop = true;
            this.rdGnr.Text = "ジャンル";
            this.rdGnr.UseVisualStyleBackColor = true;
            // 
            // rdTitl
            // 
            this.rdTitl.AutoSize = true;
            this.rdTitl.Location = new System.Drawing.Point(57, 21);
            this.rdTitl.Name = "rdTitl";
            this.rdTitl.Size = new System.Drawing.Size(58, 16);
            this.rdTitl.TabIndex = 1;
            this.rdTitl.TabStop = true;
            this.rdTitl.Text = "タイトル";
            this.rdTitl.UseVisualStyleBackColor = true;
            // 
            // rdNC
            // 
            this.rdNC.AutoSize = true;
            this.rdNC.Checked = true;
            this.rdNC.Location = new System.Drawing.Point(10, 20);
            this.rdNC.Name = "rdNC";
            this.rdNC.Size = new System.Drawing.Size(42, 16);
            this.rdNC.TabIndex = 1;
            this.rdNC.TabStop = true;
            this.rdNC.Text = "なし";
            this.rdNC.UseVisualStyleBackColor = true;
            // 
            // btnCan
            // 
            this.btnCan.Location = new System.Drawing.Point(14, 124);
            this.btnCan.Name = "btnCan";
            this.btnCan.Size = new System.Drawing.Size(75, 23);
            this.btnCan.TabIndex = 3;
            this.btnCan.Text = "キャンセル";
            this.btnCan.UseVisualStyleBackColor = true;
            this.btnCan.Click += new System.EventHandler(this.btnCan_Click);
            // 
            // FormSetFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 159);
            this.Controls.Add(this.btnCan);
            this.Controls.Add(this.grpFname);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOpnDialg);
            this.Controls.Add(this.txtDeflt);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetFolder";
            this.Text = "コピー先フォルダ設定";
            this.Load += new System.EventHandler(this.FormSetFolder_Load);
            this.grpFname.ResumeLayout(false);
            this.grpFname.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormSetFolder_Load(object sender, EventArgs e)
        {
            // A value matching no case leaves rdNC checked, as InitializeComponent sets it.
            switch (jPls)
            {
                case jpgTag.NC:
                    rdNC.Checked = true;
                    break;
                case jpgTag.Title:
                    rdTitl.Checked = true;
                    break;
                case jpgTag.Genre:
                    rdGnr.Checked = true;
                    break;
                case jpgTag.Comment:
                    rdCom.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because txtDeflt is used on the next line.
        /// </summary>
        internal FormSetFolder(FolderInfo _fiInst)
        {
            InitializeComponent();

            txtDeflt.Text = _fiInst.WriteFolder;
            fldInf = _fiInst;
            path = _fiInst.WriteFolder;
            jPls = _fiInst.FilePlsName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the form stays open so another folder can be picked.
            if (!ChekWritable())
            {
                String str = "フォルダが存在しないか書込み禁止です。";
                str += Environment.NewLine;
                str += "別のフォルダを指定してください";
                MessageBox.Show(str);
            }
            else
            {
                Close();

                ((FormMain)this.Owner).FoldInfo.WriteFolder = path;

                // The four radio buttons share one group, so only one of these assignments
                // applies.
                if (rdNC.Checked) ((FormMain)this.Owner).FoldInfo.FilePlsName = jpgTag.NC;
                if (rdTitl.Checked) ((FormMain)this.Owner).FoldInfo.FilePlsName = jpgTag.Title;
                if (rdGnr.Checked) ((FormMain)this.Owner).FoldInfo.FilePlsName = jpgTag.Genre;
                if (rdCom.Checked) ((FormMain)this.Owner).FoldInfo.FilePlsName = jpgTag.Comment;
            }

        }

        /// <summary>
        /// Returns false if the folder is missing or creating a fixed-name file in it throws;
        /// otherwise deletes that file and returns true.
        /// </summary>
        private Boolean ChekWritable()
        {
            if (!Directory.Exists(path)) return false;

            String chkTxt = Path.Combine(path, "9)(9.txt");

            try
            {
                StreamWriter sw = File.CreateText(chkTxt);
                sw.Close();
            }
            catch (Exception)
            {
                return false;
            }
            // Removes the test file so the check leaves nothing behind.
            if (File.Exists(chkTxt)) File.Delete(chkTxt);

            return true;
        }

        private void btnOpnDialg_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "書込みフォルダを指定してください。";
            fbd.RootFolder = System.Environment.SpecialFolder.Desktop;
            // Opens at the current folder; path changes only if the user confirms with OK.
            fbd.SelectedPath = txtDeflt.Text;
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                path = fbd.SelectedPath;
                txtDeflt.Text = path;
            }
        }

        /// <summary>
        /// Closes without writing anything to the owner.
        /// </summary>
        private void btnCan_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
