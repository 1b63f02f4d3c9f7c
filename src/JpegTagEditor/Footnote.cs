/*
 * Builds a photo footnote and works out where to draw it, based on settings held in fields and
 * exposed through properties. GetFNstring reads one DataGridView row. It puts the date part first,
 * taking the row's colDate or, if that is blank, the file's creation time, wrapped in the
 * DtSeparat strings. It then appends the text chosen by FnStr. GetDrawPos measures that string in
 * FnFont and places it against the size of the PictureBox image, so FnFont must be set before
 * positions are computed.
 */
using System;
using JpegTagLib;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace JpegTagEditor
{
	/// <summary>
	/// 年月日表記のプルダウン項目を作る
	/// </summary>
	public enum YMDTime
	{
		NC,
		YMD,
		Time,
		Both,
	}
	/// <summary>
	/// 横移動のプルダウン項目を作る
	/// </summary>
	public enum fnHlocation
	{
		Left,
		Center,
		Right,
	}
	/// <summary>
	/// 縦移動のプルダウン項目を作る
	/// </summary>
	public enum fnVlocation
	{
		Top,
		Bottom,
	}
	/// <summary>
	/// 脚注に書く文字列のプルダウン項目を作る
	/// </summary>
	public enum jpgTag
	{
		NC,
		Title,
		Genre,
		Comment,
		Other,
	}
	/// <summary>
	/// 脚注を作る
	/// </summary>
	public class Footnote
	{
		//脚注設定項目
		Font fnFont = new Font("ＭＳ Ｐゴシック", 60);
		fnVlocation fnVloc = fnVlocation.Bottom;
		fnHlocation fnHloc = fnHlocation.Right;
		YMDTime fnDate = YMDTime.Time;
		jpgTag fnStr = jpgTag.Title;
		string fnOtherStr = "脚注文字列";
		int fnTransparency = 100;
		Color fnColor = Color.White;

		/// <summary>
		/// Index 0 goes before the date text and index 1 after it, each trimmed; both must hold
		/// strings before GetFNstring runs with a date mode other than NC.
		/// </summary>
		string[] dtSeparat = new string[2];

		public Footnote()
		{

		}


		/// <summary>
		/// 脚注の描写位置
		/// </summary>
		/// <param name="picBox">脚注を描画する前のPictureBox</param>
		/// <param name="g">脚注位置計算用のGraphics</param>
		/// <param name="footNoteStr">描画する脚注ストリング</param>
		/// <returns>描画位置</returns>
		internal Point GetDrawPos(PictureBox picBox, Graphics g, string footNoteStr)
		{

			Point dPoint = new Point(0, 0);
			// The measured size depends on FnFont, and the int casts below drop any fraction of a
			// pixel.
			SizeF size = g.MeasureString(footNoteStr, fnFont);
			int bfHigh = picBox.Image.Height;
			int bfWeid = picBox.Image.Width;
			switch (fnVloc)
			{
				case fnVlocation.Top:
					dPoint.Y = 0;
					break;
				case fnVlocation.Bottom:
					// Bottom puts the top edge one text height above the image bottom, e.g. an
					// image 1080 high and text 80 high give Y = 1000; text taller than the image
					// gives a negative Y.
					dPoint.Y = bfHigh - (int)size.Height;
					break;
			}
			switch (fnHloc)
			{
				case fnHlocation.Left:
					dPoint.X = 0;
					break;
				case fnHlocation.Center:
					// Centering example: an image 1920 wide and text 600 wide give X = 660; unlike
					// Right, this case is not clamped at 0.
					dPoint.X = (bfWeid - (int)size.Width) / 2;
					break;
				case fnHlocation.Right:
					dPoint.X = bfWeid - (int)size.Width;
					// Text wider than the image is pinned to the left edge instead of starting
					// off-image.
					if (dPoint.X < 0) dPoint.X = 0;
					break;
			}
			return dPoint;
		}
		/// <summary>
		/// 脚注のストリングを作る。
		/// </summary>
		/// <param name="dgvR">脚注の元データ格納されたdataGridViewのRow</param>
		/// <returns>完成された脚注STring</returns>
		internal string GetFNstring(DataGridViewRow dgvR)
		{
			string flPath = (string)dgvR.Cells["colFile"].Value;
			// The cell value is cast to string, so the column must hold text or null.
			string dateStr = (string)dgvR.Cells["colDate"].Value;
			if (dateStr == null || dateStr.Trim() == "")
				dateStr = File.GetCreationTime(flPath).ToString();
			string fNString = "";
			fNString = SetDateStr(dateStr);
			// The tag text follows the date part directly; only DtSeparat[1] separates them.
			fNString += SetFootNoteStr(dgvR);
			return fNString;
		}
		/// <summary>
		/// 脚注のメイン文字列部分
		/// </summary>
		/// <param name="dgvR">脚注の元データ格納されたdataGridViewのRow</param>
		/// <returns>ストリング</returns>
		private string SetFootNoteStr(DataGridViewRow dgvR)
		{

			string retStr = "";
			switch (fnStr)
			{
				case jpgTag.NC:
					retStr = "";
					break;
				case jpgTag.Title:
					//タイトル
					retStr = (string)dgvR.Cells["colTitle"].Value;
					break;
				case jpgTag.Genre:
					//ジャンル
					retStr = (string)dgvR.Cells["colGenr"].Value;
					break;
				case jpgTag.Comment:
					//コメント
					retStr = (string)dgvR.Cells["colComme"].Value;
					break;
				case jpgTag.Other:
					// Other ignores the row and uses the fixed FnOtherStr text.
					retStr = fnOtherStr;
					break;
			}
			return retStr;
		}
		/// <summary>
		/// 脚注ストリングの左にぶら下げる日付部分
		/// </summary>
		/// <param name="_dateStr">日付と時刻の文字列</param>
		/// <returns>日付文字列</returns>
		private string SetDateStr(string _dateStr)
		{

			string retStr = "";
			string[] dtStr = new string[0];
			// A single space splits the value, so index 0 is what precedes the first space and
			// index 1 what follows it; Time mode needs at least one space.
			dtStr = _dateStr.Split(' ');
			switch (fnDate)
			{
				case YMDTime.NC:
					retStr = "";
					break;
				case YMDTime.YMD:
					retStr = dtStr[0].Trim();    //日付まで
					break;
				case YMDTime.Time:
					retStr = dtStr[1].Trim();    //時間以降
					break;
				case YMDTime.Both:
					retStr = _dateStr.Trim();   //フルで取得
					break;
			}

			//日付が表示に設定されていなければ文末までセパレータ不要
			if (retStr != "")
			{
				// Separators are added only when some date text was chosen.
				retStr = dtSeparat[0].Trim() + retStr;
				retStr = retStr + dtSeparat[1].Trim();
			}

			if (fnDate == YMDTime.NC) retStr = "";

			return retStr;
		}

		public Color FnColor
		{
			get { return fnColor; }
			set { fnColor = value; }
		}

		public Font FnFont
		{
			get { return fnFont; }
			set { fnFont = value; }
		}

		public fnVlocation FnVloc
		{
			get { return fnVloc; }
			set { fnVloc = value; }
		}

		public fnHlocation FnHloc
		{
			get { return fnHloc; }
			set { fnHloc = value; }
		}

		public jpgTag FnStr
		{
			get { return fnStr; }
			set { fnStr = value; }
		}

		public string FnOtherStr
		{
			get { return fnOtherStr; }
			set { fnOtherStr = value; }
		}

		public YMDTime FnDate
		{
			get { return fnDate; }
			set { fnDate = value; }
		}

		public int FnTransparency
		{
			get { return fnTransparency; }
			set { fnTransparency = value; }
		}

		public string[] DtSeparat
		{
			get { return dtSeparat; }
			set { dtSeparat = value; }
		}
	}
}
