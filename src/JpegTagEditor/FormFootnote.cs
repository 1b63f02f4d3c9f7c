/*
 * A caption-settings dialog that shows the Footnote it is given and, on 決定, hands a newly built
 * Footnote to its owner. The constructor fills the four combo boxes with enum values, and Load
 * copies the given caption into the controls and into the fnFont and fnColor fields. The font and
 * colour buttons change only those fields. btnOK_Click builds the new caption from the fields and
 * controls, and the form must be owned by a FormMain to receive it. Cancel just closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace JpegTagEditor
{
	public partial class FormFootnote : System.Windows.Forms.Form
	{
		Footnote fnInfo;
		Font fnFont;
		Color fnColor;

		/// <summary>
		/// _fnは表示するだけで変更しない。決定で新しいFootnoteをOwnerに渡す。
		/// </summary>
		internal FormFootnote(Footnote _fn)
		{
			InitializeComponent();
			fnInfo = _fn;
			// The combos hold the enum values themselves, so Load can select by value and
			// btnOK_Click can cast SelectedItem straight back to the enum.
			foreach (object o in Enum.GetValues(typeof(fnVlocation))) cmbVloc.Items.Add(o);
			foreach (object o in Enum.GetValues(typeof(fnHlocation))) cmbHloc.Items.Add(o);
			foreach (object o in Enum.GetValues(typeof(YMDTime))) cmbDate.Items.Add(o);
			foreach (object o in Enum.GetValues(typeof(jpgTag))) cmbStr.Items.Add(o);
		}

		private void FormFootnote_Load(object sender, EventArgs e)
		{
			// Font and colour live in fields because no control holds them; the label and the
			// colour swatch only display them.
			fnFont = fnInfo.FnFont;
			fnColor = fnInfo.FnColor;
			lblFont.Text = fnFont.Name + " " + fnFont.Size.ToString();
			lblColor.BackColor = fnColor;
			updnTrans.Value = fnInfo.FnTransparency;
			cmbVloc.SelectedItem = fnInfo.FnVloc;
			cmbHloc.SelectedItem = fnInfo.FnHloc;
			cmbDate.SelectedItem = fnInfo.FnDate;
			cmbStr.SelectedItem = fnInfo.FnStr;
			txtOther.Text = fnInfo.FnOtherStr;
			txtSep0.Text = fnInfo.DtSeparat[0];
			txtSep1.Text = fnInfo.DtSeparat[1];
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			FontDialog fd = new FontDialog();
			fd.Font = fnFont;
			// A cancelled dialog leaves the field and label unchanged.
			if (fd.ShowDialog(this) == DialogResult.OK)
			{
				fnFont = fd.Font;
				lblFont.Text = fnFont.Name + " " + fnFont.Size.ToString();
			}
			fd.Dispose();
		}

		private void btnColor_Click(object sender, EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
			cd.Color = fnColor;
			if (cd.ShowDialog(this) == DialogResult.OK)
			{
				fnColor = cd.Color;
				lblColor.BackColor = fnColor;
			}
			cd.Dispose();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A fresh Footnote is built, so the one passed to the constructor is only ever read
			// here.
			Footnote fn = new Footnote();
			fn.FnFont = fnFont;
			fn.FnColor = fnColor;
			fn.FnTransparency = (int)updnTrans.Value;
			fn.FnVloc = (fnVlocation)cmbVloc.SelectedItem;
			fn.FnHloc = (fnHlocation)cmbHloc.SelectedItem;
			fn.FnDate = (YMDTime)cmbDate.SelectedItem;
			fn.FnStr = (jpgTag)cmbStr.SelectedItem;
			fn.FnOtherStr = txtOther.Text;
			fn.DtSeparat[0] = txtSep0.Text;
			fn.DtSeparat[1] = txtSep1.Text;

			//変更を反映
			((FormMain)Owner).FootInfo = fn;

			this.Close();
		}

		private void btnCancl_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
