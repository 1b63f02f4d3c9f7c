namespace JpegTagEditor
{
    partial class FormPreview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (rotateImg != null)) rotateImg.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picBoxPrv = new System.Windows.Forms.PictureBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnCan = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPrv)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picBoxPrv
            // 
            this.picBoxPrv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxPrv.Location = new System.Drawing.Point(0, -1);
            this.picBoxPrv.Name = "picBoxPrv";
            this.picBoxPrv.Size = new System.Drawing.Size(360, 350);
            this.picBoxPrv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxPrv.TabIndex = 0;
            this.picBoxPrv.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(35, 355);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(73, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "次";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 381);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(360, 23);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssLabel
            // 
            this.tssLabel.Name = "tssLabel";
            this.tssLabel.Size = new System.Drawing.Size(44, 18);
            this.tssLabel.Text = "選択数";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(163, 355);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 3;
            this.btnWrite.Text = "上書き";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Visible = false;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnCan
            // 
            this.btnCan.Location = new System.Drawing.Point(273, 355);
            this.btnCan.Name = "btnCan";
            this.btnCan.Size = new System.Drawing.Size(75, 23);
            this.btnCan.TabIndex = 4;
            this.btnCan.Text = "キャンセル";
            this.btnCan.UseVisualStyleBackColor = true;
            this.btnCan.Visible = false;
            this.btnCan.Click += new System.EventHandler(this.btnCan_Click);
            // 
            // FormPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 404);
            this.Controls.Add(this.btnCan);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.picBoxPrv);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPreview";
            this.Text = "プレビュー";
            this.Load += new System.EventHandler(this.FormPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPrv)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox picBoxPrv;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnCan;
    }
}
