namespace JpegTagEditor
{
	partial class FormSetInit
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.btnCancl = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.updnRhigh = new System.Windows.Forms.NumericUpDown();
			this.cmbIntval = new System.Windows.Forms.ComboBox();
			this.lstGenr = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnGnrDel = new System.Windows.Forms.Button();
			this.btnGnrAdd = new System.Windows.Forms.Button();
			this.txtNewGnr = new System.Windows.Forms.TextBox();
			this.btnUP = new System.Windows.Forms.Button();
			this.btnDN = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.updnRhigh)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancl
			// 
			this.btnCancl.Location = new System.Drawing.Point(51, 353);
			this.btnCancl.Name = "btnCancl";
			this.btnCancl.Size = new System.Drawing.Size(75, 23);
			this.btnCancl.TabIndex = 9;
			this.btnCancl.Text = "キャンセル";
			this.btnCancl.UseVisualStyleBackColor = true;
			this.btnCancl.Click += new System.EventHandler(this.btnCancl_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(166, 352);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(119, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "行高さ(アイコンの大きさ)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(28, 123);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "スライドショウ間隔";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(224, 124);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "秒";
			// 
			// updnRhigh
			// 
			this.updnRhigh.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.updnRhigh.Location = new System.Drawing.Point(158, 59);
			this.updnRhigh.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.updnRhigh.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.updnRhigh.Name = "updnRhigh";
			this.updnRhigh.Size = new System.Drawing.Size(42, 19);
			this.updnRhigh.TabIndex = 0;
			this.updnRhigh.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// cmbIntval
			// 
			this.cmbIntval.FormattingEnabled = true;
			this.cmbIntval.Location = new System.Drawing.Point(142, 120);
			this.cmbIntval.Name = "cmbIntval";
			this.cmbIntval.Size = new System.Drawing.Size(67, 20);
			this.cmbIntval.TabIndex = 1;
			// 
			// lstGenr
			// 
			this.lstGenr.FormattingEnabled = true;
			this.lstGenr.ItemHeight = 12;
			this.lstGenr.Location = new System.Drawing.Point(17, 191);
			this.lstGenr.Name = "lstGenr";
			this.lstGenr.Size = new System.Drawing.Size(161, 124);
			this.lstGenr.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(29, 176);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 12);
			this.label4.TabIndex = 10;
			this.label4.Text = "ジャンル項目編集";
			// 
			// btnGnrDel
			// 
			this.btnGnrDel.Location = new System.Drawing.Point(211, 308);
			this.btnGnrDel.Name = "btnGnrDel";
			this.btnGnrDel.Size = new System.Drawing.Size(75, 23);
			this.btnGnrDel.TabIndex = 7;
			this.btnGnrDel.Text = "削除";
			this.btnGnrDel.UseVisualStyleBackColor = true;
			this.btnGnrDel.Click += new System.EventHandler(this.btnGnrDel_Click);
			// 
			// btnGnrAdd
			// 
			this.btnGnrAdd.Location = new System.Drawing.Point(211, 249);
			this.btnGnrAdd.Name = "btnGnrAdd";
			this.btnGnrAdd.Size = new System.Drawing.Size(75, 23);
			this.btnGnrAdd.TabIndex = 6;
			this.btnGnrAdd.Text = "追加";
			this.btnGnrAdd.UseVisualStyleBackColor = true;
			this.btnGnrAdd.Click += new System.EventHandler(this.btnGnrAdd_Click);
			// 
			// txtNewGnr
			// 
			this.txtNewGnr.Location = new System.Drawing.Point(186, 278);
			this.txtNewGnr.Name = "txtNewGnr";
			this.txtNewGnr.Size = new System.Drawing.Size(120, 19);
			this.txtNewGnr.TabIndex = 5;
			// 
			// btnUP
			// 
			this.btnUP.Location = new System.Drawing.Point(211, 191);
			this.btnUP.Name = "btnUP";
			this.btnUP.Size = new System.Drawing.Size(30, 23);
			this.btnUP.TabIndex = 3;
			this.btnUP.Text = "↑";
			this.btnUP.UseVisualStyleBackColor = true;
			this.btnUP.Click += new System.EventHandler(this.btnUP_Click);
			// 
			// btnDN
			// 
			this.btnDN.Location = new System.Drawing.Point(211, 220);
			this.btnDN.Name = "btnDN";
			this.btnDN.Size = new System.Drawing.Size(30, 23);
			this.btnDN.TabIndex = 4;
			this.btnDN.Text = "↓";
			this.btnDN.UseVisualStyleBackColor = true;
			this.btnDN.Click += new System.EventHandler(this.btnDN_Click);
			// 
			// FormSetInit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(318, 404);
			this.Controls.Add(this.btnDN);
			this.Controls.Add(this.btnUP);
			this.Controls.Add(this.txtNewGnr);
			this.Controls.Add(this.btnGnrAdd);
			this.Controls.Add(this.btnGnrDel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lstGenr);
			this.Controls.Add(this.cmbIntval);
			this.Controls.Add(this.updnRhigh);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetInit";
			this.Text = "初期設定";
			this.Load += new System.EventHandler(this.FormSetInit_Load);
			((System.ComponentModel.ISupportInitialize)(this.updnRhigh)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnCancl;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown updnRhigh;
		private System.Windows.Forms.ComboBox cmbIntval;
		private System.Windows.Forms.ListBox lstGenr;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnGnrDel;
		private System.Windows.Forms.Button btnGnrAdd;
		private System.Windows.Forms.TextBox txtNewGnr;
		private System.Windows.Forms.Button btnUP;
		private System.Windows.Forms.Button btnDN;
	}
}
