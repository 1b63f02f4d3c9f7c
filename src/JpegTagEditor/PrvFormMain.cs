/*
 * Preview for the main form: Draw reloads the file named in the row's colFile cell and paints the
 * footnote text over a copy in the picture box. Write saves what the picture box shows as a JPEG
 * under the name FileInfo derives, writes the row's tags into it and sets its three file times to
 * the row's date.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using JpegTagLib;

namespace JpegTagEditor
{
	public class PrvFormMain : Preview
	{
		PictureBox picBox;
		Footnote fnInfo;
		List<DataGridViewRow> listRowS = new List<DataGridViewRow>();
		int rowsCount = 0;
		FolderInfo foldInfo = FolderInfo.GetFolderInfo();

		public  PrvFormMain(PictureBox _pb, Footnote _fn,int _rCunt)
		{
			picBox = _pb;
			fnInfo = _fn;
			rowsCount = _rCunt;
		}
		public override string Write(DataGridViewRow row, FolderInfo foldInfo)
		{
			JpegTagLib.FileInfo fi = new JpegTagLib.FileInfo(row, foldInfo);
			string eFname = fi.FileNameNew;
			// A copy that could not be saved throws here and gets no tags or times.
			picBox.Image.Save(eFname, ImageFormat.Jpeg);
			PicInfo pInfo = new PicInfo(fi);
			pInfo.WriteStrTag(row);
			string strDtOrg = (string)row.Cells["colDate"].Value;
			FormMain fm = new FormMain();
			// The colDate text goes through a new FormMain's ChkFormat before DateTime.Parse,
			// which throws if the result is still not a date.
			strDtOrg = fm.ChkFormat(strDtOrg);
			//ファイルの日時を元の日付に変更
			DateTime ndt = DateTime.Parse(strDtOrg);
			File. SetCreationTime(eFname, ndt);
			File.SetLastWriteTime(eFname, ndt);
			File.SetLastAccessTime(eFname, ndt);
			return eFname;
		}

		#region プレビュー主メソッド

		public override void Draw(DataGridViewRow dgvR)
		{
			string pas = (string)dgvR.Cells["colFile"].Value;
			DrawImgFn(fnInfo.GetFNstring(dgvR), pas, picBox, fnInfo);
		}
		#endregion

		#region 未使用
		public override void Draw() { }
		public override int Draw(int crntRow) { return 0; }
		public override void Draw(DataGridViewRow crntRowData, Bitmap rotateImg) { }
		public override void Write(DataGridViewRow crntRowData, Bitmap rotateImg) { }
		#endregion
	}
}
