/*
 * Preview that is used in two ways. Built from a set of selected rows, Draw(int) steps through
 * them by index, loading each file and drawing its footnote. Built from one row and an already
 * rotated bitmap, the other Draw overloads paint that bitmap, or a newly rotated one, with the
 * row's footnote, and Write(row, bitmap) saves the picture box image as a tagged JPEG dated from
 * colDate.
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
	/// <summary>
	/// プレビュー画面用
	/// 印刷にも使う。
	/// </summary>
	public class PrvFormPrv : Preview
	{

		PictureBox picBox;
		Footnote fnInfo;
		List<DataGridViewRow> listRowS = new List<DataGridViewRow>();
		FolderInfo foldInfo = FolderInfo.GetFolderInfo();
		DataGridViewRow targetRow;
		Bitmap rotateImg;

		public PrvFormPrv(PictureBox _pb, Footnote _fn, DataGridViewSelectedRowCollection _sRows)
		{
			picBox = _pb;
			//昇順に並べ替え
			string FL = (string)_sRows[0].Cells["colFile"].Value;
			foreach (DataGridViewRow row in _sRows)
			{
				listRowS.Add(row);
			}
			// Reversing puts the rows in the opposite of the collection's order, so index 0 in
			// Draw(int) is the collection's last row.
			listRowS.Reverse();
			string FN = (string)listRowS[0].Cells["colFile"].Value;

			fnInfo = _fn;
		}
		public PrvFormPrv(PictureBox _pb, Bitmap _img, Footnote _fn, DataGridViewRow _row)
		{
			picBox = _pb;
			fnInfo = _fn;
			targetRow = _row;
			rotateImg = _img;
		}

		public override void Draw(DataGridViewRow dgvR)
		{
		}
		public override string Write(DataGridViewRow row, FolderInfo foldInfo)
		{
			return null;
		}

		public override void Write(DataGridViewRow crntRowData, Bitmap rotateImg)
		{
			JpegTagLib.FileInfo fi = new JpegTagLib.FileInfo(crntRowData, foldInfo);
			string eFname = fi.FileNameNew;
			picBox.Image.Save(fi.FileNameNew, ImageFormat.Jpeg);
			PicInfo pInfo = new PicInfo(fi);
			pInfo.WriteStrTag(crntRowData);
			string strDtOrg = (string)crntRowData.Cells["colDate"].Value;
			//ファイルの日時を元の日付に変更
			DateTime ndt = DateTime.Parse(strDtOrg);
			File.SetCreationTime(eFname, ndt);
			File.SetLastWriteTime(eFname, ndt);
			File.SetLastAccessTime(eFname, ndt);
		}

		public override void Draw()
		{
			string fn = fnInfo.GetFNstring(targetRow);
			picBox.Image = rotateImg;
			DrawImg(fn, rotateImg, picBox, fnInfo);

		}
		//回転ボタンで
		public override void Draw(DataGridViewRow crntRowData, Bitmap rotateImg)
		{
			string fn = fnInfo.GetFNstring(crntRowData);
			DrawImg(fn, rotateImg, picBox, fnInfo);
		}

		public override int Draw(int crntRow)
		{
			DataGridViewRow row = listRowS[crntRow];
			string pas = (string)row.Cells["colFile"].Value;
			DrawImgFn(fnInfo.GetFNstring(row), pas, picBox, fnInfo);
			// Returns the next index; the caller must stop at the list's count, because
			// listRowS[count] throws.
			return crntRow + 1;
		}
	}
}
