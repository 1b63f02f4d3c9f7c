using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace JpegTagLib
{
	public enum TagName	//Jpegのタグ名の列挙型
	{
		path = 0,
		title = 0x10e,
		genre = 0x8298,
		comment = 0x9286,	//コメント
		artist = 0x013b,	//著者名
		orientation = 0x0112,	//0した向き
		orgDate = 0x9003,	//オリジナル日付
		caption = 0x9C9B,	//Winキャプション
		MStag = 0x9C9E,		//?ＭＳタグ
	};
	/// <summary>
	/// 画像データのタグ情報の取得・変更を行うクラス
	/// </summary>
	class PicInfoLib
	{
		private FileInfo fileInfo = new FileInfo();
		private Dictionary<TagName, string> dataDic = new Dictionary<TagName, string>();

		private Bitmap bmpData;	//データ取得用Bitmap

		public PicInfoLib(FileInfo _fInfo)
		{
			fileInfo = _fInfo;
			// The Bitmap stays open until GetTagS or WriteTag disposes it; MakeStack reads its
			// property items, so an instance serves one WriteTag or one GetTagS.
			bmpData = new Bitmap(_fInfo.FileNameOrg);
		}
		/// <summary>
		/// タグ書き込みのラッパー
		/// </summary>
		/// <param name="tagStringDic"></param>
		/// <param name="_fileNew"></param>
		internal void WriteTag(Dictionary<TagName, string> tagStringDic, string _fileNew)
		{
			fileInfo.FileNameOrg = _fileNew;
			fileInfo.FileNameNew = _fileNew;
			WriteTag(tagStringDic);
		}
		/// <summary>
		/// Jpegファイルに指定したタグ情報を書き込む
		/// </summary>
		/// <param name="_tagDic">書く込むタグ情報</param>
		/// <returns>処理判定</returns>
		internal bool WriteTag(Dictionary<TagName, string> _tagDic)
		{
			//書き込み用Bitmapの作成
			Bitmap bmpTag = new Bitmap(fileInfo.FileNameOrg);

			//使用可能ID（ハンドルID）保持用
			Stack<int> usablID = new Stack<int>();
			MakeStack(usablID);

			string strVal;
			foreach (TagName tagName in _tagDic.Keys)
			{
				strVal = _tagDic[tagName];
				if (strVal == null) continue;
				// When the tag is absent, an existing item with an expendable id is reused as a
				// carrier, because a PropertyItem cannot be constructed directly.
				if (!SetData(tagName, strVal, bmpTag))
				{
					//ヒットしなかった場合の処理
					if (usablID.Count > 0)
					{
						//使用可能ＩＤを更新してデータを作成
						PropertyItem pItem = Renewal(bmpTag, usablID.Pop(), tagName, strVal);
						bmpTag.SetPropertyItem(pItem);
						continue;
					}
					// Once the spare ids run out, a tag the image lacks is skipped; the
					// remaining tags are still updated where the image holds them.
					continue;//使用可能IDがもうないので次のタグへ
				}
			}
			//タグ取得用Bitmapはもう使わないので閉じる(元ファイルを消せるように)
			bmpData.Dispose();

			bool wkFile = false;
			if (fileInfo.FileNameNew == fileInfo.FileNameOrg)
			{

				// Saving over the file the Bitmap was loaded from is refused by GDI+ while it is
				// open, so the image is written to a temp file and moved over the original
				// afterwards.
				fileInfo.FileNameNew = Path.GetTempFileName();
				wkFile = true;

			}
			try
			{
				// A failed save returns false and leaves the original file as it was.
				bmpTag.Save(fileInfo.FileNameNew, ImageFormat.Jpeg);
			}
			catch (Exception)
			{
				bmpTag.Dispose();
				return false;
			}
			bmpTag.Dispose();


			if (wkFile)
			{
				if (File.Exists(fileInfo.FileNameOrg)) File.Delete(fileInfo.FileNameOrg);
				File.Move(fileInfo.FileNameNew, fileInfo.FileNameOrg);
			}

			return true;
		}
		private PropertyItem Renewal(Bitmap bmpTag, int reNewID, TagName idName, string strVar)
		{
			// The carrier is looked up in bmpData, where MakeStack took the spare ids from; a
			// saved copy may hold no property items at all.
			PropertyItem p = bmpData.PropertyItems[SerchUseablID(bmpData, reNewID)];

			//次に使うITから抜き取ったPIを再利用のＰＩに代入
			p.Id = (int)idName;

			//データ格納
			p = SetPIdata(strVar, p);

			return p;
		}

		private static int SerchUseablID(Bitmap bmpTag, int reNewID)
		{
			//reNewIDと一致する番号を探す
			int _index = 0;
			// PropertyItems returns a fresh array on each call, so edits to an element only reach
			// the image through SetPropertyItem.
			PropertyItem[] pAry = bmpTag.PropertyItems;
			for (int i = 0; i < pAry.Length; i++)
			{
				if (pAry[i].Id == reNewID)
				{
					_index = i;
					break;
				}
			}

			return _index;
		}

		private PropertyItem SetPIdata(string _val, PropertyItem _bmpPI)
		{
			//PI領域に文字列データ_valをセットする
			switch (_bmpPI.Id)
			{
				case (int)TagName.artist:
				case (int)TagName.title:
				case (int)TagName.genre:
				case (int)TagName.orgDate:
					//ASCIIコードで終端NULL文字付き
					_bmpPI.Value =
						Encoding.Default.GetBytes(_val + '\0');
					// Type 2 is ASCII; the trailing NUL is counted in Len, so "abc" gives Len 4.
					_bmpPI.Type = 2;
					break;
				case (int)TagName.comment://ExifUserComment
					// UserComment starts with an 8-byte character-code header; eight NULs mark it
					// as undefined, so "abc" is stored as 11 bytes with type 7 (UNDEFINED).
					_val = new string('\0', 8) + _val;
					_bmpPI.Value = Encoding.Default.GetBytes(_val);
					_bmpPI.Type = 7;
					break;
				case (int)TagName.caption:
				case (int)TagName.MStag:
					// Windows tags: UTF-16 little-endian text ending in a NUL character, type 1 (BYTE),
					// as GetTagS reads them.
					_bmpPI.Value = Encoding.Unicode.GetBytes(_val + '\0');
					_bmpPI.Type = 1;
					break;
			}

			//PropertyItemはBitmapからの参照＆アップデートも動いているのだろうか・・？
			_bmpPI.Len = _bmpPI.Value.Length;
			return _bmpPI;
		}

		private bool SetData(TagName idName, string _val, Bitmap _bmpTg)
		{
			for (int i = 0; i < _bmpTg.PropertyItems.Length; i++)
			{
				//id番号が一致するとき
				PropertyItem pi = _bmpTg.PropertyItems[i];
				if (pi.Id == (int)idName)
				{


					//PI領域に文字列データ_valをセットする
					pi = SetPIdata(_val, pi);
					//新規作成のＰＩを画像データにセットする
					_bmpTg.SetPropertyItem(pi);

					//必要なデータは見つけたのでブレーク
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 空きタグID情報の初期設定
		/// </summary>
		/// <param name="_usablID"></param>
		private void MakeStack(Stack<int> _usablID)
		{
			//あんまり意味のないタグを除く
			var us = bmpData.PropertyItems
				.Where(prp => prp.Id != (int)TagName.caption
					&& prp.Id != (int)TagName.MStag
					&& prp.Id != (int)TagName.comment
					&& prp.Id != (int)TagName.genre
					&& prp.Id != (int)TagName.orgDate
					&& prp.Id != (int)TagName.orientation
					&& prp.Id != (int)TagName.title
					&& prp.Id != (int)TagName.artist
				);
			_usablID.Clear();
			//書式情報を保持
			foreach (var item in us)
			{
				_usablID.Push(item.Id);
			}
		}
		/// <summary>
		/// Jpegからタグ情報を取り出す
		/// </summary>
		/// <returns>取り出されたJpegのタグ情報</returns>
		internal Dictionary<TagName, string> GetTagS()
		{
			List<StrPropItem> sPropList = new List<StrPropItem>();
			string strData = "";
			//PropertyItemを抜き出し相応しい文字列に変換して、リストに詰め込む
			StrPropItem sProp;
			foreach (PropertyItem pItem in bmpData.PropertyItems)
			{
				switch (pItem.Id)
				{
					case (int)TagName.comment://コメント:文頭が不定文字列が付くアイテム
						// SetRetData decodes the text again after its 8-byte character-code header.
						strData = Encoding.ASCII.GetString(pItem.Value);
						strData = strData.Trim('\0');
						sProp = new StrPropItem(pItem, pItem.Id, strData);
						sPropList.Add(sProp);
						break;
					case (int)TagName.caption:
					case (int)TagName.MStag://?MSコメント
						// These Windows tags hold UTF-16 little-endian text ending in a NUL
						// character.
						strData = Encoding.Unicode.GetString(pItem.Value);
						strData = strData.Trim('\0');
						sProp = new StrPropItem(pItem, pItem.Id, strData);
						sPropList.Add(sProp);
						break;
					default:
						//文字:ASCIIコードの場合のみ変換対象
						if (pItem.Type == 2)
						{
							strData = Encoding.Default.GetString(pItem.Value);
							strData = strData.Trim('\0');
							sProp = new StrPropItem(pItem, pItem.Id, strData);
							sPropList.Add(sProp);
						}
						break;
				}
			}

			//Jpegオープンのために開けていたのを閉めておく
			bmpData.Dispose();

			//Jpegタグをディクショナリにセットして、リターン
			return SetRetData(sPropList);
		}

		private Dictionary<TagName, string> SetRetData(List<StrPropItem> strTagS)
		{
			Dictionary<TagName, string> retDic = new Dictionary<TagName, string>();

			// Every key is present even when the image lacks the tag, so callers can index without
			// checking and WriteTag skips the null entries.
			retDic[TagName.artist] = null;
			retDic[TagName.comment] = null;
			retDic[TagName.genre] = null;
			retDic[TagName.orgDate] = null;
			retDic[TagName.orientation] = null;
			retDic[TagName.title] = null;
			retDic[TagName.caption] = null;
			retDic[TagName.MStag] = null;

			//著者[Windowsネットを除く]
			StrPropItem s =
				strTagS.Find(x => x.TagNo == (int)TagName.artist);
			if (s != null) retDic[TagName.artist] = s.StrVal;	//ヒットすれば代入

			s = strTagS.Find(x => x.TagNo == (int)TagName.comment);
			if (s != null)
			{
				// The comment is decoded again from the raw bytes after the 8-byte character-code
				// header, with the system code page, replacing the ASCII decoding done in GetTagS,
				// so non-ASCII text survives.
				string _val = Encoding.Default.GetString(s.ProptyItm.Value, 8, s.ProptyItm.Value.Length - 8);
				_val = _val.Trim('\0');
				retDic[TagName.comment] = _val;
			}

			//ゲンレ
			s = strTagS.Find(x => x.TagNo == (int)TagName.genre);
			if (s != null) retDic[TagName.genre] = s.StrVal;

			//撮影日時
			s = strTagS.Find(x => x.TagNo == (int)TagName.orgDate);
			if (s != null) retDic[TagName.orgDate] = s.StrVal;

			s = strTagS.Find(x => x.TagNo == (int)TagName.title);
			if (s != null) retDic[TagName.title] = s.StrVal;

			s = strTagS.Find(x => x.TagNo == (int)TagName.MStag);
			if (s != null) retDic[TagName.MStag] = s.StrVal;

			s = strTagS.Find(x => x.TagNo == (int)TagName.caption);
			if (s != null) retDic[TagName.caption] = s.StrVal;

			return retDic;
		}

	}
}
