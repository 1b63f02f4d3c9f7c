/*
 * Tests the smaller rules on their own: the JPEG check and the date format on FormMain, tag
 * reading and writing in PicInfo and PicInfoLib, the settings dialog's edge cases, and how copy
 * names are built from a grid row and FolderInfo. Private members are reached through the Util
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JpegTagLib;
using Xunit;

namespace JpegTagEditor.Tests
{
	/// <summary>
	/// The rules that listing, editing and the settings rest on.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void CheckJpeg_RefusesOtherExtensionsMissingFilesAndOtherContent()
		{
			string d = Util.NewDir();
			FormMain fm = Util.Main(d);
			File.WriteAllText(Path.Combine(d, "note.txt"), "text");
			File.WriteAllText(Path.Combine(d, "fake.jpg"), "text");
			File.WriteAllBytes(Path.Combine(d, "short.jpg"), new byte[] { 0xFF });
			// Assert.Throws needs the exact type, so the last two cases expect System.Exception
			// itself; files with the wrong extension or no file at all give FileNotFoundException
			// instead.
			Assert.Throws<FileNotFoundException>(() => Util.Call(fm, "CheckJpeg", Path.Combine(d, "note.txt")));
			Assert.Throws<FileNotFoundException>(() => Util.Call(fm, "CheckJpeg", Path.Combine(d, "gone.jpg")));
			Assert.Throws<Exception>(() => Util.Call(fm, "CheckJpeg", Path.Combine(d, "fake.jpg")));
			Assert.Throws<Exception>(() => Util.Call(fm, "CheckJpeg", Path.Combine(d, "short.jpg")));
			// The extension is compared without regard to case.
			Util.Call(fm, "CheckJpeg", Util.Plain(d, "ok.JPEG"));
			fm.Dispose();
		}

		[Fact]
		public void ChkFormat_TurnsExifDateIntoCultureDate()
		{
			FormMain fm = new FormMain();
			// The expected strings assume a culture that writes dates as yyyy/MM/dd and hours
			// without a leading zero, so 03:04:05 comes out as 3:04:05.
			Assert.Equal("2010/02/08 13:34:56", fm.ChkFormat("2010:02:08 13:34:56"));
			Assert.Equal("2010/02/08 3:04:05", fm.ChkFormat("2010/02/08 03:04:05"));
			Assert.Equal("", fm.ChkFormat(null));
			// A date that does not parse, such as an unset camera clock's, gives "".
			Assert.Equal("", fm.ChkFormat("0000:00:00 00:00:00"));
			// A date without its time is read as midnight; an empty one gives "".
			Assert.Equal("2011/03/04 0:00:00", fm.ChkFormat("2011:03:04"));
			Assert.Equal("", fm.ChkFormat(""));
			fm.Dispose();
		}

		[Fact]
		public void ReadTags_PhotoWithoutTagsGivesEveryKeyEmpty()
		{
			PicInfo pi = new PicInfo(Util.Plain(Util.NewDir(), "a.jpg"));
			pi.ReadStrTag();
			// All eight keys are present even when the photo carries no tags, and GetTag then
			// answers "nothing".
			Assert.Equal(8, pi.TagStringDic.Count);
			Assert.All(pi.TagStringDic.Values, Assert.Null);
			Assert.Equal("nothing", pi.GetTag(TagName.title));
		}

		[Fact]
		public void WriteTag_SetsDateAndWindowsTagsAndReportsAFailedSave()
		{
			string d = Util.NewDir();
			PicInfoLib lib = new PicInfoLib(new JpegTagLib.FileInfo(Util.Photo(d, "a.jpg")));
			// Each tag is set on the picture as WriteTag sets it, then read back in memory.
			Bitmap bmp = Util.Get<Bitmap>(lib, "bmpData");
			Util.Call(lib, "SetData", TagName.caption, "朝日", bmp);
			Util.Call(lib, "SetData", TagName.MStag, "tag2", bmp);
			Util.Call(lib, "SetData", TagName.orgDate, "2011:03:04 05:06:07", bmp);
			Dictionary<TagName, string> tags = lib.GetTagS();
			Assert.Equal("朝日", tags[TagName.caption]);
			Assert.Equal("tag2", tags[TagName.MStag]);
			Assert.Equal("2011:03:04 05:06:07", tags[TagName.orgDate]);

			JpegTagLib.FileInfo fi = new JpegTagLib.FileInfo(Util.Photo(d, "b.jpg"));
			// A target inside a folder that does not exist makes WriteTag return false rather than
			// throw.
			fi.FileNameNew = Path.Combine(d, "gone", "b.jpg");
			Assert.False(new PicInfoLib(fi).WriteTag(new Dictionary<TagName, string> { { TagName.title, "海" } }));
		}

		[Fact]
		public void SetInit_GenreMovesStopAtTheEndsAndBadIntervalKeepsOld()
		{
			FormMain fm = Util.Main(Util.NewDir());
			FormSetInit f = new FormSetInit(fm.IniSet);
			f.Show(fm);
			ListBox lst = Util.Get<ListBox>(f, "lstGenr");
			lst.SelectedIndex = 0;
			// Up on the first item and Down on the last leave the order unchanged, deleting with
			// no selection does nothing, and a non-numeric interval keeps 1000 ms.
			Util.Click(f, "btnUP_Click");
			lst.SelectedIndex = 2;
			Util.Click(f, "btnDN_Click");
			Assert.Equal(2, lst.SelectedIndex);
			lst.SelectedIndex = -1;
			Util.Click(f, "btnGnrDel_Click");
			Assert.Equal(new object[] { "旅行", "学校行事", "その他" }, lst.Items.Cast<object>());
			Util.Get<ComboBox>(f, "cmbIntval").Text = "早く";
			Util.Click(f, "btnOK_Click");
			Assert.Equal(1000, fm.IniSet.SshowInterval);
			fm.Dispose();
		}

		[Fact]
		public void CopyName_TakesChosenTagReplacesBadCharactersAndRenamesOnClash()
		{
			string src = Util.NewDir(), dst = Util.NewDir();
			FormMain fm = Util.Main(src);
			Util.Drop(fm, Util.Plain(src, "a.jpg"));
			DataGridViewRow r = fm.MainDGV.Rows[0];
			r.Cells["colTitle"].Value = "海/辺";
			r.Cells["colComme"].Value = "晴れ";
			FolderInfo fi = fm.FoldInfo;
			fi.WriteFolder = dst;
			// Expected names: NC adds nothing, the title 海/辺 has its "/" replaced by "_", an empty
			// genre adds nothing, and the comment 晴れ is appended.
			foreach (var c in new[] { Tuple.Create(jpgTag.NC, "a.jpg"), Tuple.Create(jpgTag.Title, "a海_辺.jpg"),
				Tuple.Create(jpgTag.Genre, "a.jpg"), Tuple.Create(jpgTag.Comment, "a晴れ.jpg") })
			{
				fi.FilePlsName = c.Item1;
				Assert.Equal(Path.Combine(dst, c.Item2), new JpegTagLib.FileInfo(r, fi).FileNameNew);
			}

			// Each clash adds "_"; past six of them the name takes a time stamp.
			fi.FilePlsName = jpgTag.NC;
			// Each pass writes the name it was given, so the next name needs one more "_": a, a_,
			// up to a_____; the seventh name ends in fourteen digits instead.
			for (int i = 0; i < 6; i++)
			{
				string name = "a" + new string('_', i) + ".jpg";
				Assert.Equal(Path.Combine(dst, name), new JpegTagLib.FileInfo(r, fi).FileNameNew);
				File.WriteAllText(Path.Combine(dst, name), "");
			}
			Assert.Matches(@"/a\d{14}\.jpg$", new JpegTagLib.FileInfo(r, fi).FileNameNew);
			fm.Dispose();
		}
	}
}
