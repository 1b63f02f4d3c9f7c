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
	/// Jobs 5 to 8, 10 and 11: the copy into the copy folder and what works on the copies.
	/// </summary>
	public class CopyJobTests
	{
		static readonly DateTime Shot = new DateTime(2010, 2, 8, 13, 34, 56);

		string src = Util.NewDir();
		string dst = Util.NewDir();

		/// <summary>Two tagged photos listed and copied with コピー開始, titles in the names.</summary>
		FormMain Copied()
		{
			FormMain fm = Util.Main(src);
			fm.FoldInfo.WriteFolder = dst;
			fm.FoldInfo.FilePlsName = jpgTag.Title;
			Util.Drop(fm, Util.Photo(src, "a.jpg"), Util.Photo(src, "b.jpg"));
			Util.Click(fm, "btnWrite_Click");
			return fm;
		}

		static Image Shown(FormMain fm)
		{
			return Util.Get<PictureBox>(fm, "picBoxConfrm").Image;
		}

		static string Wfile(FormMain fm, int row)
		{
			return (string)fm.MainDGV["WFile", row].Value;
		}

		[Fact]
		public void Copy_WritesCaptionedCopiesNamedByTagWithShootingDate()
		{
			FormMain fm = Copied();
			string a = Path.Combine(dst, "a海辺.jpg");
			string b = Path.Combine(dst, "b海辺.jpg");
			Assert.Equal(new[] { a, b }, Directory.GetFiles(dst).OrderBy(x => x));
			Assert.Equal(a, Wfile(fm, 0));
			Assert.Equal(b, Wfile(fm, 1));
			Assert.Equal(Shot, File.GetLastWriteTime(a));
			Assert.Equal(Shot, File.GetLastWriteTime(b));
			Assert.False(Util.Same(new Bitmap(Path.Combine(src, "a.jpg")), new Bitmap(a)));
			Assert.Equal(2, Util.Get<ToolStripProgressBar>(fm, "ProgressBar").Maximum);
			Assert.True(Util.Same(new Bitmap(a), Shown(fm)));
			foreach (string btn in new[] { "btnSlidShow", "btnSSnext", "btnSSprv", "btnDel", "btnRestora", "btnRotate", "btnPreView", "btnTmpFootnote" })
				Assert.True(Util.Get<Button>(fm, btn).Enabled, btn);

			// A copy folder that is gone stops the copy with the save's own error.
			fm.FoldInfo.WriteFolder = Path.Combine(dst, "gone");
			Exception err = Assert.ThrowsAny<Exception>(() => Util.Click(fm, "btnWrite_Click"));
			Assert.Contains("System.Drawing.Image.Save", err.StackTrace);
			fm.Dispose();
		}

		[Fact]
		public void Slideshow_StepsRoundBothWaysAndSelectedRowShowsItsCopy()
		{
			FormMain fm = Copied();
			Label lbl = Util.Get<Label>(fm, "lblCrntRow");
			File.Delete(Wfile(fm, 0));
			new Bitmap(20, 10).Save(Wfile(fm, 0), System.Drawing.Imaging.ImageFormat.Jpeg);

			string steps = "";
			foreach (string btn in new[] { "btnSSnext_Click", "btnSSnext_Click", "btnSSnext_Click", "btnSSprv_Click", "btnSSprv_Click" })
			{
				Util.Click(fm, btn);
				steps += lbl.Text;
				Assert.Single(fm.MainDGV.SelectedRows);
				Assert.True(Util.Same(new Bitmap(Wfile(fm, int.Parse(lbl.Text) - 1)), Shown(fm)));
			}
			Assert.Equal("21212", steps);

			// Moving to a row, as a click does, shows that row's copy.
			fm.MainDGV.CurrentCell = fm.MainDGV["colTitle", 1];
			Assert.Equal(new Size(64, 48), Shown(fm).Size);
			fm.MainDGV.CurrentCell = fm.MainDGV["colTitle", 0];
			Assert.Equal(new Size(20, 10), Shown(fm).Size);

			Timer tim = Util.Get<Timer>(fm, "timSlidS");
			Util.Click(fm, "btnSlidShow_Click");
			Assert.True(tim.Enabled);
			Util.Click(fm, "timSlidS_Tick");
			Assert.Equal("2", lbl.Text);
			Util.Click(fm, "btnSlidShow_Click");
			Assert.False(tim.Enabled);

			// A photo dropped after the copy has no copy yet: stepping or moving to it shows the photo.
			Util.Drop(fm, Util.Plain(src, "c.jpg"));
			Util.Click(fm, "btnSSnext_Click");
			Assert.Equal("3", lbl.Text);
			Assert.Equal(new Size(40, 30), Shown(fm).Size);
			fm.MainDGV.CurrentCell = fm.MainDGV["colTitle", 0];
			fm.MainDGV.CurrentCell = fm.MainDGV["colTitle", 2];
			Assert.Equal(new Size(40, 30), Shown(fm).Size);

			// Clearing the list stops the slideshow and turns off what works on the copies.
			Util.Click(fm, "btnSlidShow_Click");
			Util.Click(fm, "リストクリアToolStripMenuItem_Click");
			Assert.False(tim.Enabled);
			foreach (string c in new[] { "grpSS", "btnDel", "btnRestora", "btnRotate", "btnPreView" })
				Assert.False(Util.Get<Control>(fm, c).Enabled, c);
			fm.Dispose();
		}

		[Fact]
		public void Delete_RemovesCurrentCopyAndRow()
		{
			FormMain fm = Copied();
			string a = Wfile(fm, 0), b = Wfile(fm, 1);
			Util.Click(fm, "btnDel_Click");
			Assert.False(File.Exists(a));
			Assert.Equal(1, fm.MainDGV.Rows.Count);
			Assert.Equal(b, Wfile(fm, 0));
			Assert.True(Util.Same(new Bitmap(b), Shown(fm)));

			// The last copy gone, nothing is left to show and 削除 turns off.
			Util.Click(fm, "btnDel_Click");
			Assert.Empty(Directory.GetFiles(dst));
			Assert.Equal(0, fm.MainDGV.Rows.Count);
			Assert.Null(Shown(fm));
			Assert.False(Util.Get<Button>(fm, "btnDel").Enabled);
			fm.Dispose();
		}

		[Fact]
		public void RestoreAndRotate_ShowOriginalAndTurnIt()
		{
			FormMain fm = Copied();
			Util.Click(fm, "btnRestora_Click");
			Assert.True(Util.Same(new Bitmap(Path.Combine(src, "a.jpg")), Shown(fm)));
			Util.Click(fm, "btnRotate_Click");
			Assert.Equal(new Size(48, 64), Shown(fm).Size);
			fm.Dispose();
		}

		[Fact]
		public void ConfirmWrite_WritesShownPictureWithTemporaryCaption()
		{
			FormMain fm = Copied();
			Util.Modal<FormFootnote>(() => Util.Click(fm, "btnTmpFootnote_Click"), f =>
			{
				Util.Get<ComboBox>(f, "cmbStr").SelectedItem = jpgTag.NC;
				Util.Get<ComboBox>(f, "cmbDate").SelectedItem = YMDTime.NC;
				Util.Click(f, "btnOK_Click");
			});
			Image shown = null;
			Util.Modal<FormPreview>(() => Util.Click(fm, "btnPreView_Click"), f =>
			{
				// With no date and no text the caption is empty, so the preview is the shown copy.
				shown = Util.Get<PictureBox>(f, "picBoxPrv").Image;
				Assert.True(Util.Same(Shown(fm), shown));
				Util.Click(f, "btnWrite_Click");
			});
			string again = Path.Combine(dst, "a海辺_.jpg");
			Assert.True(File.Exists(again));
			Assert.Equal(Shot, File.GetLastWriteTime(again));
			Assert.Equal(3, Directory.GetFiles(dst).Length);
			fm.Dispose();
		}

		[Fact]
		public void CopyFolder_RefusesMissingFolderAndSetsOwnersFolderAndNameTag()
		{
			FormMain fm = Util.Main(src);
			fm.FoldInfo.WriteFolder = src;
			fm.FoldInfo.FilePlsName = jpgTag.NC;
			string missing = Path.Combine(dst, "none");
			Util.Modal<FormSetFolder>(() => Util.Click(fm, "コピー先フォルダToolStripMenuItem_Click"), f =>
			{
				Util.Set(f, "path", missing);
				Util.Modal("MessageBoxForm", () => Util.Click(f, "btnOK_Click"), mb => mb.Close());
				Assert.Equal(src, fm.FoldInfo.WriteFolder);
				Util.Set(f, "path", dst);
				Util.Get<RadioButton>(f, "rdGnr").Checked = true;
				Util.Click(f, "btnOK_Click");
			});
			Assert.Equal(dst, fm.FoldInfo.WriteFolder);
			Assert.Equal(jpgTag.Genre, fm.FoldInfo.FilePlsName);
			// The writability probe leaves nothing behind, in the folder or beside it.
			Assert.Empty(Directory.GetFiles(dst));
			Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(dst), Path.GetFileName(dst) + "*"));
			fm.Dispose();
		}
	}
}
