using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using JpegTagLib;

namespace JpegTagEditor
{
	/// <summary>
	/// Base for the preview and print screens. Subclasses supply the Draw and Write overloads;
	/// loading a file and drawing the caption are shared here.
	/// </summary>
	public abstract class Preview
	{

		#region プレビュー抽象メソッド群
		public abstract void Draw(DataGridViewRow dgvR);
		public abstract void Draw();
		public abstract int Draw(int crntRow);
		public abstract void Draw(DataGridViewRow crntRowData, Bitmap rotateImg);
		public abstract void Write(DataGridViewRow crntRowData, Bitmap rotateImg);
		public abstract string Write(DataGridViewRow row, FolderInfo foldInfo);
		#endregion
		/// <summary>
		/// 画像と字幕を描く(編集中)
		/// </summary>
		public void DrawImg(string _fnString,Bitmap rotateImg, PictureBox picBox,Footnote fnInfo)
		{
			//編集用画像はコピーを編集する。
			picBox.Image = new Bitmap(rotateImg) ;
			//フッターを描画
			DrawFootNote(_fnString, picBox, fnInfo);
		}

		private static void DrawFootNote(string _fnString, PictureBox picBox, Footnote fnInfo)
		{
			// Draws straight onto picBox.Image, so a fresh copy must already be set there.
			Graphics g = Graphics.FromImage(picBox.Image);
			int alhp = fnInfo.FnTransparency;
			// FnTransparency is a percentage mapped onto alpha 0 to 255. Multiplying before
			// dividing keeps integer division from dropping to 0, e.g. 50 * 255 / 100 = 127.
			alhp = alhp  * 255 / 100;//アルファ値比へ変換
			Brush brsh = new SolidBrush(Color.FromArgb(alhp, fnInfo.FnColor));

			//描画位置を受け取る
			Point p = fnInfo.GetDrawPos(picBox, g, _fnString);
			g.DrawString(_fnString, fnInfo.FnFont, brsh, p);
			g.Dispose();
			brsh.Dispose();
		}
		/// <summary>
		/// 画像と字幕を描く(印刷時)
		/// </summary>
		public void DrawImgFn(string _fnString, string pas,PictureBox picBox,Footnote fnInfo) 
        {
			 Bitmap rotateImg = ReadFileStream(pas);

			// The caption goes onto a copy, leaving the loaded bitmap unmarked.
			if (picBox.Image != null) picBox.Image.Dispose();
			picBox.Image = new Bitmap(rotateImg);
			rotateImg.Dispose();
			DrawFootNote(_fnString, picBox, fnInfo);
        }
		/// <summary>
		/// 画像ファイルを読み込む
		/// </summary>
		public  Bitmap ReadFileStream(string pas)
		{
			Bitmap bmpPhoto;
			// An image read from a stream needs the stream for as long as it lives, so a copy
			// that needs none is returned and the stream is closed.
			using (FileStream fileStream = new FileStream(pas, FileMode.Open, FileAccess.Read))
			using (Image img = System.Drawing.Image.FromStream(fileStream))
			{
				bmpPhoto = new Bitmap(img);
			}
			return bmpPhoto;
		}

	}
}
