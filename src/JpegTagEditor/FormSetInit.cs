/*
 * Edits a settings object owned by the caller. Load copies its row height, slide-show interval and
 * genre list into the controls, and OK writes them back into the same object and passes it to the
 * owning FormMain before closing, so Owner must be a FormMain or the cast throws. The interval is
 * stored in milliseconds but shown in seconds.
 */
using System;
using System.Windows.Forms;


namespace JpegTagEditor
{
	public partial class FormSetInit : System.Windows.Forms.Form
	{
		InitSet iniSet;

		internal FormSetInit(InitSet _iSet)
		{
			InitializeComponent();
			iniSet = _iSet;
			cmbIntval.Items.Add("0.5");
			cmbIntval.Items.Add("1");
			cmbIntval.Items.Add("1.5");
			cmbIntval.Items.Add("2");
			cmbIntval.Items.Add("3");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			//行高さを記録
			iniSet.HeightRow = (int)updnRhigh.Value;
			//スライドショウ間隔を記録
			double intvl;
			// Text that does not parse keeps the stored interval: "1.5" gives 1500 ms, while "abc"
			// with 2000 stored gives 2.0 and so 2000 again.
			if (!double.TryParse(cmbIntval.Text, out intvl)) intvl = iniSet.SshowInterval / 1000.0;
			intvl = intvl * 1000;
			iniSet.SshowInterval = (int)intvl;
			//ジャンル記録
			iniSet.GenrItem.Clear();
			for (int i = 0; i < lstGenr.Items.Count; i++)
			{
				iniSet.GenrItem.Add((string)lstGenr.Items[i]);
			}

			//変更を反映
			((FormMain)Owner).IniSet = iniSet;

			this.Close();
		}

		private void btnCancl_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void FormSetInit_Load(object sender, EventArgs e)
		{
			// Setting Value throws if the stored height lies outside the 10 to 90 range set on the
			// control.
			updnRhigh.Value = iniSet.HeightRow;
			double intvl = iniSet.SshowInterval;
			intvl = intvl / 1000;
			cmbIntval.Text = intvl.ToString();
			//ジャンル項目
			for (int i = 0; i < iniSet.GenrItem.Count; i++)
			{
				lstGenr.Items.Add(iniSet.GenrItem[i]);
			}
		}
		private void btnGnrDel_Click(object sender, EventArgs e)
		{
			int index = lstGenr.SelectedIndex;
			if (index < 0) return;
			lstGenr.Items.RemoveAt(index);
		}

		private void btnGnrAdd_Click(object sender, EventArgs e)
		{
			string item = txtNewGnr.Text;
			lstGenr.Items.Add(item);
		}

		private void btnDN_Click(object sender, EventArgs e)
		{
			MoveItemUP(false);	
		}

		private void btnUP_Click(object sender, EventArgs e)
		{
			MoveItemUP(true);
		}
		private void MoveItemUP(bool _up)
		{
			int sel = lstGenr.SelectedIndex;
			if (sel < 0) return;
			string Item = (string)lstGenr.SelectedItem;
			lstGenr.Items.RemoveAt(sel);
			if (_up)
			{
				sel--;
				if (sel < 0) sel = 0;
			}
			else
			{
				sel++;
				// The removal leaves Count one less, so for the last of three items sel becomes 3,
				// is clamped to 2, and the item stays last.
				if (sel > lstGenr.Items.Count) sel =lstGenr.Items.Count;
			}

			lstGenr.Items.Insert(sel, Item);
			lstGenr.SelectedIndex = sel;
		}

	}
}
