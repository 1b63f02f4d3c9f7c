namespace JpegTagEditor
{
	partial class FormFootnote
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
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblFont = new System.Windows.Forms.Label();
			this.btnFont = new System.Windows.Forms.Button();
			this.lblColor = new System.Windows.Forms.Label();
			this.btnColor = new System.Windows.Forms.Button();
			this.updnTrans = new System.Windows.Forms.NumericUpDown();
			this.cmbVloc = new System.Windows.Forms.ComboBox();
			this.cmbHloc = new System.Windows.Forms.ComboBox();
			this.cmbDate = new System.Windows.Forms.ComboBox();
			this.cmbStr = new System.Windows.Forms.ComboBox();
			this.txtOther = new System.Windows.Forms.TextBox();
			this.txtSep0 = new System.Windows.Forms.TextBox();
			this.txtSep1 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.updnTrans)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancl
			// 
			this.btnCancl.Location = new System.Drawing.Point(51, 290);
			this.btnCancl.Name = "btnCancl";
			this.btnCancl.Size = new System.Drawing.Size(75, 23);
			this.btnCancl.TabIndex = 13;
			this.btnCancl.Text = "キャンセル";
			this.btnCancl.UseVisualStyleBackColor = true;
			this.btnCancl.Click += new System.EventHandler(this.btnCancl_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(166, 290);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "決定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 15);
			this.label1.Name = "label1";
			this.label1.TabIndex = 14;
			this.label1.Text = "フォント";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 45);
			this.label2.Name = "label2";
			this.label2.TabIndex = 15;
			this.label2.Text = "色";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 75);
			this.label3.Name = "label3";
			this.label3.TabIndex = 16;
			this.label3.Text = "透明度(%)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(15, 105);
			this.label4.Name = "label4";
			this.label4.TabIndex = 17;
			this.label4.Text = "縦位置";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(15, 135);
			this.label5.Name = "label5";
			this.label5.TabIndex = 18;
			this.label5.Text = "横位置";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(15, 165);
			this.label6.Name = "label6";
			this.label6.TabIndex = 19;
			this.label6.Text = "日付";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(15, 195);
			this.label7.Name = "label7";
			this.label7.TabIndex = 20;
			this.label7.Text = "脚注文字列";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(15, 225);
			this.label8.Name = "label8";
			this.label8.TabIndex = 21;
			this.label8.Text = "その他の文字列";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(15, 255);
			this.label9.Name = "label9";
			this.label9.TabIndex = 22;
			this.label9.Text = "日付の区切り";
			// 
			// lblFont
			// 
			this.lblFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFont.Location = new System.Drawing.Point(100, 13);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(120, 19);
			this.lblFont.TabIndex = 23;
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(230, 11);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(75, 23);
			this.btnFont.TabIndex = 0;
			this.btnFont.Text = "フォント";
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// lblColor
			// 
			this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColor.Location = new System.Drawing.Point(100, 43);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(50, 19);
			this.lblColor.TabIndex = 24;
			// 
			// btnColor
			// 
			this.btnColor.Location = new System.Drawing.Point(230, 41);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(75, 23);
			this.btnColor.TabIndex = 1;
			this.btnColor.Text = "色";
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// updnTrans
			// 
			this.updnTrans.Location = new System.Drawing.Point(158, 73);
			this.updnTrans.Name = "updnTrans";
			this.updnTrans.Size = new System.Drawing.Size(50, 19);
			this.updnTrans.TabIndex = 2;
			// 
			// cmbVloc
			// 
			this.cmbVloc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVloc.FormattingEnabled = true;
			this.cmbVloc.Location = new System.Drawing.Point(158, 102);
			this.cmbVloc.Name = "cmbVloc";
			this.cmbVloc.Size = new System.Drawing.Size(100, 20);
			this.cmbVloc.TabIndex = 3;
			// 
			// cmbHloc
			// 
			this.cmbHloc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHloc.FormattingEnabled = true;
			this.cmbHloc.Location = new System.Drawing.Point(158, 132);
			this.cmbHloc.Name = "cmbHloc";
			this.cmbHloc.Size = new System.Drawing.Size(100, 20);
			this.cmbHloc.TabIndex = 4;
			// 
			// cmbDate
			// 
			this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDate.FormattingEnabled = true;
			this.cmbDate.Location = new System.Drawing.Point(158, 162);
			this.cmbDate.Name = "cmbDate";
			this.cmbDate.Size = new System.Drawing.Size(100, 20);
			this.cmbDate.TabIndex = 5;
			// 
			// cmbStr
			// 
			this.cmbStr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStr.FormattingEnabled = true;
			this.cmbStr.Location = new System.Drawing.Point(158, 192);
			this.cmbStr.Name = "cmbStr";
			this.cmbStr.Size = new System.Drawing.Size(100, 20);
			this.cmbStr.TabIndex = 6;
			// 
			// txtOther
			// 
			this.txtOther.Location = new System.Drawing.Point(158, 222);
			this.txtOther.Name = "txtOther";
			this.txtOther.Size = new System.Drawing.Size(140, 19);
			this.txtOther.TabIndex = 7;
			// 
			// txtSep0
			// 
			this.txtSep0.Location = new System.Drawing.Point(158, 252);
			this.txtSep0.Name = "txtSep0";
			this.txtSep0.Size = new System.Drawing.Size(30, 19);
			this.txtSep0.TabIndex = 8;
			// 
			// txtSep1
			// 
			this.txtSep1.Location = new System.Drawing.Point(200, 252);
			this.txtSep1.Name = "txtSep1";
			this.txtSep1.Size = new System.Drawing.Size(30, 19);
			this.txtSep1.TabIndex = 9;
			// 
			// FormFootnote
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(318, 330);
			this.Controls.Add(this.txtSep1);
			this.Controls.Add(this.txtSep0);
			this.Controls.Add(this.txtOther);
			this.Controls.Add(this.cmbStr);
			this.Controls.Add(this.cmbDate);
			this.Controls.Add(this.cmbHloc);
			this.Controls.Add(this.cmbVloc);
			this.Controls.Add(this.updnTrans);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFootnote";
			this.Text = "脚注設定";
			this.Load += new System.EventHandler(this.FormFootnote_Load);
			((System.ComponentModel.ISupportInitialize)(this.updnTrans)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnCancl;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.NumericUpDown updnTrans;
		private System.Windows.Forms.ComboBox cmbVloc;
		private System.Windows.Forms.ComboBox cmbHloc;
		private System.Windows.Forms.ComboBox cmbDate;
		private System.Windows.Forms.ComboBox cmbStr;
		private System.Windows.Forms.TextBox txtOther;
		private System.Windows.Forms.TextBox txtSep0;
		private System.Windows.Forms.TextBox txtSep1;
	}
}
