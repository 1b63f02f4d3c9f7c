/*
 * Keeps a PropertyItem, a tag number and its string form together, fixed at construction and
 * exposed through getters only.
 */
using System.Drawing.Imaging;

namespace JpegTagLib
{
	/// <summary>
	/// 文字列に変換したタグと元のPropertyItemを保持する
	/// </summary>
	class StrPropItem
	{
		private PropertyItem proptyItm;
		private int tagNo;
		private string strVal;

		public StrPropItem(PropertyItem _pItem, int _tagNo, string _strVal)
		{
			proptyItm = _pItem;
			tagNo = _tagNo;
			strVal = _strVal;
		}
		public PropertyItem ProptyItm
		{
			get { return proptyItm; }
		}
		public int TagNo
		{
			get { return tagNo; }
		}
		public string StrVal
		{
			get { return strVal; }
		}
	}
}
