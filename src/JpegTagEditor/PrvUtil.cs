/*
 * Implements every abstract Preview member as a no-op, with Write returning null and Draw(int)
 * returning 0, so an instance serves only for inherited helpers such as ReadFileStream.
 */
using System.Windows.Forms;
using System.Drawing;

namespace JpegTagEditor
{
	/// <summary>
	/// 画像ファイル読み込みなどしか機能無し
	/// </summary>
	public class PrvUtil : Preview
	{
		public override void Draw(DataGridViewRow dgvR)
		{
		}
		public override void Draw()
		{
		}
		public override int Draw(int crntRow)
		{
			return 0;
		}
		public override void Draw(DataGridViewRow crntRowData, Bitmap rotateImg)
		{
		}
		public override string Write(DataGridViewRow row, FolderInfo foldInfo)
		{
			return null ;
		}
		public override void Write(DataGridViewRow crntRowData, Bitmap rotateImg)
		{
		}
	}
}
