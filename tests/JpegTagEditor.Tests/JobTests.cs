/*
 * Tests the main jobs end to end by driving FormMain and its dialogs. Controls, fields and private
 * handlers are reached by name through the Util helpers, and modal dialogs are handled inside
 * callbacks. Each test works in a new folder from Util.NewDir. These folders hold the photos and
 * also the folder passed to Util.Main, where the settings file is written on close and read on the
 * next start.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JpegTagLib;
using Xunit;

namespace JpegTagEditor.Tests
{
	/// <summary>
	/// Jobs 1 to 4, 9 and 12, through FormMain as the program joins its parts.
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// The genre list is read from the grid's combo column, the place where the settings'
		/// genres end up.
		/// </summary>
		static object[] Genres(FormMain fm)
		{
			return ((DataGridViewComboBoxColumn)fm.MainDGV.Columns["colGenr"]).Items.Cast<object>().ToArray();
		}

		/// <summary>True when some pixel of the picture is mostly red.</summary>
		static bool HasRed(Image img)
		{
			// Copying into a Bitmap makes GetPixel available whatever Image the PictureBox holds;
			// for example (255,0,0) counts as red, while (255,128,128) fails because its green of
			// 128 is not below 80.
			Bitmap b = new Bitmap(img);
			for (int x = 0; x < b.Width; x++)
				for (int y = 0; y < b.Height; y++)
				{
					Color c = b.GetPixel(x, y);
					if (c.R > 200 && c.G < 80 && c.B < 80) return true;
				}
			return false;
		}

		/// <summary>Chooses a red caption in the caption dialog and takes it.</summary>
		static void ChooseRed(FormFootnote f, fnVlocation v)
		{
			// Setting the fnColor field directly avoids the modal ColorDialog; btnOK_Click reads
			// the colour from that field.
			Util.Set(f, "fnColor", Color.Red);
			Util.Get<ComboBox>(f, "cmbVloc").SelectedItem = v;
			Util.Get<ComboBox>(f, "cmbStr").SelectedItem = jpgTag.Other;
			Util.Get<TextBox>(f, "txtOther").Text = "赤";
			Util.Click(f, "btnOK_Click");
		}

		[Fact]
		public void Start_OpensWithDefaultsAndSavesSettingsOnClose()
		{
			string d = Util.NewDir();
			FormMain fm = Util.Main(d);
			// Defaults on a first start: three genres, a 1000 ms slideshow tick and FnStr set to
			// Other.
			Assert.Equal(new object[] { "旅行", "学校行事", "その他" }, Genres(fm));
			Assert.Equal(1000, Util.Get<Timer>(fm, "timSlidS").Interval);
			Assert.Equal(jpgTag.Other, Util.Get<Footnote>(fm, "footInfoMain").FnStr);

			fm.FoldInfo.WriteFolder = d;
			fm.FoldInfo.FilePlsName = jpgTag.Genre;
			// A palette colour without a name comes back as well.
			Util.Get<Footnote>(fm, "footInfoMain").FnColor = Color.FromArgb(255, 128, 128);
			Util.Click(fm, "終了ToolStripMenuItem_Click");
			Assert.True(File.Exists(Path.Combine(d, "JTagEditor.xml")));

			// The old form's values are changed before the new start, so the values checked on the
			// new form can only come from the saved file.
			fm.FoldInfo.WriteFolder = "";
			fm.FoldInfo.FilePlsName = jpgTag.NC;
			FormMain again = Util.Main(d);
			Assert.Equal(d, again.FoldInfo.WriteFolder);
			Assert.Equal(jpgTag.Genre, again.FoldInfo.FilePlsName);
			Assert.Equal(new object[] { "旅行", "学校行事", "その他" }, Genres(again));
			Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), Util.Get<Footnote>(again, "footInfoMain").FnColor.ToArgb());
			again.Dispose();
		}

		[Fact]
		public void AddPhotos_ListsJpegsFromFilesAndFoldersWithTheirTags()
		{
			string d = Util.NewDir();
			string sub = Path.Combine(d, "sub");
			Directory.CreateDirectory(sub);
			string a = Util.Photo(d, "a.jpg");
			string c = Util.Photo(sub, "c.jpg");
			string b = Util.Plain(sub, "b.jpg");
			File.WriteAllText(Path.Combine(sub, "note.txt"), "not a photo");
			// A hidden folder is a folder too.
			string hid = Path.Combine(d, ".hid");
			Directory.CreateDirectory(hid);
			Util.Photo(hid, "h.jpg");
			FormMain fm = Util.Main(d);

			Util.Drop(fm, a, sub, hid);

			DataGridView dgv = fm.MainDGV;
			// Four rows: a, then c and b from sub, then h from .hid; note.txt is left out.
			Assert.Equal(4, dgv.Rows.Count);
			DataGridViewRow r = dgv.Rows[0];
			Assert.Equal(a, r.Cells["colFile"].Value);
			Assert.Equal("海辺", r.Cells["colTitle"].Value);
			Assert.Equal("家族", r.Cells["colGenr"].Value);
			Assert.Equal("sea trip", r.Cells["colComme"].Value);
			Assert.Equal("夕日\r\ntag1", r.Cells["colMStag"].Value);
			Assert.Equal("2010/02/08 13:34:56", r.Cells["colDate"].Value);
			Assert.NotNull(r.Cells["colImg"].Value);
			// A genre read from two files joins the list once, in the column and the settings.
			Assert.Equal(new object[] { "旅行", "学校行事", "その他", "家族" }, Genres(fm));
			Assert.Equal(1, fm.IniSet.GenrItem.Count(g => g == "家族"));
			// A photo without tags is listed with the file's own date.
			DataGridViewRow plain = dgv.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells["colFile"].Value == b);
			Assert.Null(plain.Cells["colTitle"].Value);
			// An untagged photo falls back to the file's creation time, formatted with the default
			// ToString.
			Assert.Equal(File.GetCreationTime(b).ToString(), plain.Cells["colDate"].Value);
			fm.Dispose();
		}

		[Fact]
		public void EditRows_CopiesRowOneDeletesSelectedAndClears()
		{
			string d = Util.NewDir();
			FormMain fm = Util.Main(d);
			Util.Drop(fm, Util.Plain(d, "a.jpg"), Util.Photo(d, "b.jpg"), Util.Plain(d, "c.jpg"));
			DataGridView dgv = fm.MainDGV;
			// Only row 0 is edited. The copy handlers spread row 0's title, comment and genre to
			// every row, so row 1 (b.jpg) loses its 家族 genre, because row 0, from the plain a.jpg,
			// has a null genre.
			dgv["colTitle", 0].Value = "運動会の日";
			dgv["colComme", 0].Value = "晴れ";
			Util.Click(fm, "CopyTopTitle_Click");
			Util.Click(fm, "CopyTopCommnt_Click");
			Util.Click(fm, "CopyTopGenre_Click");
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal("運動会の日", dgv["colTitle", i].Value);
				Assert.Equal("晴れ", dgv["colComme", i].Value);
				Assert.Null(dgv["colGenr", i].Value);
			}

			// A genre typed into the combo joins the list and stays in the cell.
			int col = dgv.Columns["colGenr"].Index;
			// DataGridViewCellValidatingEventArgs has no public constructor, so it is built by
			// reflection from the column index, row 1 and the typed value.
			DataGridViewCellValidatingEventArgs ev = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(
				typeof(DataGridViewCellValidatingEventArgs),
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
				null, new object[] { col, 1, "運動会" }, null);
			Util.Call(fm, "DGV_CellValidating", dgv, ev);
			Assert.Contains("運動会", Genres(fm));
			Assert.Equal("運動会", dgv["colGenr", 1].Value);

			// With rows 0 and 2 deleted, the old row 1 is the only row left and keeps 運動会.
			dgv.ClearSelection();
			dgv.Rows[0].Selected = true;
			dgv.Rows[2].Selected = true;
			Util.Click(fm, "DelRow_Click");
			Assert.Equal(1, dgv.Rows.Count);
			Assert.Equal("運動会", dgv["colGenr", 0].Value);

			Util.Click(fm, "リストクリアToolStripMenuItem_Click");
			Assert.Equal(0, dgv.Rows.Count);
			fm.Dispose();
		}

		[Fact]
		public void Preview_ShowsSelectedRowsWithCaptionAndStepsRound()
		{
			string d = Util.NewDir();
			string a = Util.Photo(d, "a.jpg");
			FormMain fm = Util.Main(d);
			Util.Drop(fm, a, Util.Plain(d, "b.jpg"));
			// Both rows are selected so that the preview steps 1/2, 2/2 and then wraps back to
			// 1/2.
			fm.MainDGV.SelectAll();
			Bitmap org = new Bitmap(a);

			string[] steps = new string[3];
			Util.Modal<FormPreview>(() => Util.Click(fm, "プレビューToolStripMenuItem_Click"), f =>
			{
				ToolStripStatusLabel lbl = Util.Get<ToolStripStatusLabel>(f, "tssLabel");
				PictureBox pb = Util.Get<PictureBox>(f, "picBoxPrv");
				Assert.True(Util.Get<Button>(f, "btnNext").Visible);
				Assert.Equal(org.Size, pb.Image.Size);
				// The preview keeps the photo's size but differs in its pixels, because a caption
				// is drawn on it.
				Assert.False(Util.Same(org, pb.Image));
				steps[0] = lbl.Text;
				Util.Click(f, "btnNext_Click");
				steps[1] = lbl.Text;
				Util.Click(f, "btnNext_Click");
				steps[2] = lbl.Text;
				f.Close();
			});
			Assert.Equal(new[] { "1/2", "2/2", "1/2" }, steps);
			fm.Dispose();
		}

		[Fact]
		public void CaptionSettings_MainChoiceReachesPreviewAndTemporaryLeavesMain()
		{
			string d = Util.NewDir();
			FormMain fm = Util.Main(d);
			Util.Drop(fm, Util.Plain(d, "a.jpg"));
			Footnote before = Util.Get<Footnote>(fm, "footInfoMain");

			Util.Modal<FormFootnote>(() => Util.Click(fm, "脚注設定ToolStripMenuItem_Click"),
				f => Util.Click(f, "btnCancl_Click"));
			// Cancel only closes the dialog, so the main caption is still the very same object.
			Assert.Same(before, Util.Get<Footnote>(fm, "footInfoMain"));

			Util.Modal<FormFootnote>(() => Util.Click(fm, "脚注設定ToolStripMenuItem_Click"), f =>
			{
				// The dialog shows the caption it was given.
				Assert.Equal(before.FnOtherStr, Util.Get<TextBox>(f, "txtOther").Text);
				Assert.Equal(before.FnVloc, Util.Get<ComboBox>(f, "cmbVloc").SelectedItem);
				Assert.Equal(before.FnTransparency, (int)Util.Get<NumericUpDown>(f, "updnTrans").Value);
				Assert.Equal("(", Util.Get<TextBox>(f, "txtSep0").Text);
				ChooseRed(f, fnVlocation.Top);
			});
			Footnote main = Util.Get<Footnote>(fm, "footInfoMain");
			Assert.Equal(Color.Red.ToArgb(), main.FnColor.ToArgb());
			Assert.Equal(fnVlocation.Top, main.FnVloc);
			Assert.Equal("赤", main.FnOtherStr);
			// The separators survive even though their text boxes were left alone, because
			// btnOK_Click copies both boxes into the new caption.
			Assert.Equal(new[] { "(", ")" }, main.DtSeparat);

			fm.MainDGV.Rows[0].Selected = true;
			bool red = false;
			Util.Modal<FormPreview>(() => Util.Click(fm, "プレビューToolStripMenuItem_Click"), f =>
			{
				red = HasRed(Util.Get<PictureBox>(f, "picBoxPrv").Image);
				f.Close();
			});
			Assert.True(red);

			// The temporary caption starts from the main one and leaves it as it was.
			Util.Modal<FormFootnote>(() => Util.Call(fm, "SetTmpFN"), f =>
			{
				Assert.Equal("赤", Util.Get<TextBox>(f, "txtOther").Text);
				Util.Get<TextBox>(f, "txtOther").Text = "一時";
				Util.Click(f, "btnOK_Click");
			});
			Assert.Equal("一時", Util.Get<Footnote>(fm, "footInfoTmp").FnOtherStr);
			Assert.Same(main, Util.Get<Footnote>(fm, "footInfoMain"));
			Assert.Equal("赤", main.FnOtherStr);
			fm.Dispose();
		}

		[Fact]
		public void InitialSettings_RowHeightIntervalAndGenreList()
		{
			string d = Util.NewDir();
			FormMain fm = Util.Main(d);
			Util.Modal<FormSetInit>(() => Util.Click(fm, "初期設定ToolStripMenuItem_Click"), f =>
			{
				ListBox lst = Util.Get<ListBox>(f, "lstGenr");
				// Trace: 運動会 is added at index 3, Up moves it to 2, and deleting index 0 removes
				// 旅行, leaving 学校行事, 運動会, その他; an interval of "1.5" seconds becomes 1500 ms.
				Util.Get<NumericUpDown>(f, "updnRhigh").Value = 50;
				Util.Get<ComboBox>(f, "cmbIntval").Text = "1.5";
				Util.Get<TextBox>(f, "txtNewGnr").Text = "運動会";
				Util.Click(f, "btnGnrAdd_Click");
				lst.SelectedIndex = 3;
				Util.Click(f, "btnUP_Click");
				lst.SelectedIndex = 0;
				Util.Click(f, "btnGnrDel_Click");
				Util.Click(f, "btnOK_Click");
			});
			Assert.Equal(50, fm.IniSet.HeightRow);
			Assert.Equal(1500, fm.IniSet.SshowInterval);
			Assert.Equal(1500, Util.Get<Timer>(fm, "timSlidS").Interval);
			Assert.Equal(new object[] { "学校行事", "運動会", "その他" }, Genres(fm));

			// Closing with one genre left saves it for the next start.
			Util.Modal<FormSetInit>(() => Util.Click(fm, "初期設定ToolStripMenuItem_Click"), f =>
			{
				// Deleting index 0 twice from 学校行事, 運動会, その他 leaves only その他.
				for (int i = 0; i < 2; i++)
				{
					Util.Get<ListBox>(f, "lstGenr").SelectedIndex = 0;
					Util.Click(f, "btnGnrDel_Click");
				}
				Util.Click(f, "btnOK_Click");
			});
			Util.Click(fm, "終了ToolStripMenuItem_Click");
			FormMain again = Util.Main(d);
			Assert.Equal(new object[] { "その他" }, Genres(again));
			again.Dispose();
		}
	}
}
