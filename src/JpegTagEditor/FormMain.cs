/*
 * Lists JPEG files in a grid for tag editing: files dropped on the grid become rows holding a
 * thumbnail, the source path and tag text read through PicInfo, and the user edits title, genre
 * and comment. Copying runs every row through one PrvFormMain that draws and writes an output
 * file, and stores each output path in the hidden WFile column. Only after that are the slideshow,
 * delete, rotate and preview buttons enabled, and they show the output copies. Settings are read
 * from an XML file beside the executable when the form loads and written back when it closes,
 * including genres added during the session. Three Footnote fields are shared with the footnote
 * dialogs: footInfoMain for the whole list, footInfoTmp for single previews and footInfoBuf as the
 * buffer the dialogs' results are read back from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using JpegTagLib;

namespace JpegTagEditor
{
	/// <summary>
	/// FormMain の概要の説明です。
	/// </summary>
	public class FormMain : Form
	{
		/// <summary>
		/// Each row carries one photo; most methods find the current photo through the selected row
		/// and its hidden colFile and WFile cells.
		/// </summary>
		private DataGridView DGV;
		/// <summary>
		/// Loaded from the XML file at startup; FormSetInit is given it in SetInit, and
		/// ComboItemAdd appends new genres to its list.
		/// </summary>
		private InitSet iniSet;
		private ContextMenuStrip DGVmenu;
		private ToolStripMenuItem DelRow;
		private ToolStripMenuItem CopyTopTitle;
		private ToolStripMenuItem CopyTopGenre;
		private ToolStripMenuItem CopyTopCommnt;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Button btnWrite;
		private PictureBox picBoxConfrm;
		private ToolStripMenuItem プレビューToolStripMenuItem;
		private GroupBox grpSS;
		private Button btnSSprv;
		private Button btnSSnext;
		private Button btnSlidShow;
		/// <summary>
		/// Each tick advances one row; the interval comes from the settings at load and again after
		/// SetInit.
		/// </summary>
		private System.Windows.Forms.Timer timSlidS;
		private Button btnDel;
		private Button btnRestora;
		private Button btnRotate;
		private Button btnPreView;
		private Label lblSoSu;				//写真枚数ラベル
		private Button btnTmpFootnote;
		private StatusStrip statusStrip;
		private ToolStripProgressBar ProgressBar;
		private MenuStrip menu;
		private ToolStripMenuItem ファイルToolStripMenuItem;
		private ToolStripMenuItem 終了ToolStripMenuItem;
		private ToolStripMenuItem 設定ToolStripMenuItem;
		private ToolStripMenuItem 初期設定ToolStripMenuItem;
		private ToolStripMenuItem 脚注設定ToolStripMenuItem;
		private ToolStripMenuItem 出力フォルダToolStripMenuItem;
		private ToolStripMenuItem 機能ToolStripMenuItem;
		private ToolStripMenuItem 書き出しToolStripMenuItem;
		private ToolStripMenuItem フォルダを開くToolStripMenuItem;
		private ToolStripMenuItem aboutMEToolStripMenuItem;
		private ToolStripMenuItem リストクリアToolStripMenuItem;
		/// <summary>
		/// DeserializeInitSet reads this file at load and SerializeInitSet overwrites it at close.
		/// </summary>
		private string pas = Path.Combine(Application.StartupPath, "JTagEditor.xml");
		private DataGridViewImageColumn colImg;
		/// <summary>
		/// Hidden column holding the source file path; AddA_Row fills it, and CheckDiskSpace and
		/// DispOrigPic read it.
		/// </summary>
		private DataGridViewTextBoxColumn colFile;
		private DataGridViewTextBoxColumn colTitle;
		private DataGridViewComboBoxColumn colGenr;
		private DataGridViewTextBoxColumn colComme;
		private DataGridViewTextBoxColumn colMStag;
		private DataGridViewTextBoxColumn colDate;
		/// <summary>
		/// Hidden column holding the output path that CopyWithFN writes; it stays null until a copy
		/// runs, which is why readers fall back to colFile.
		/// </summary>
		private DataGridViewTextBoxColumn WFile;
		private DataGridViewTextBoxColumn FNstring;
		private Label lblCrntRow;
		private Button btnOpnDir;
		private Footnote footInfoBuf = new Footnote();	//セッティングごとの初期値
		/// <summary>
		/// FormSetFolder receives this object; CopyWithFN, OpnCpyFoldr and SerializeInitSet read
		/// its write folder.
		/// </summary>
		private FolderInfo foldInfo = FolderInfo.GetFolderInfo();
		/// <summary>
		/// リスト全部に使う脚注の情報
		/// </summary>
		private Footnote footInfoMain = new Footnote();
		/// <summary>
		/// リスト中の一時プレビュー用脚注情報
		/// </summary>
		private Footnote footInfoTmp = new Footnote();

		#region パブリック・プロパティ
		/// <summary>
		/// デフォルト設定
		/// </summary>
		public InitSet IniSet
		{
			get
			{
				return iniSet;
			}
			set
			{
				iniSet = value;
			}
		}
		public FolderInfo FoldInfo
		{
			get
			{
				return foldInfo;
			}
			set
			{
				foldInfo = value;
			}
		}
		/// <summary>
		/// Exposes footInfoBuf, the buffer that SetFootnote and SetTmpFN read back after their
		/// footnote dialog closes.
		/// </summary>
		internal Footnote FootInfo
		{
			get
			{
				return footInfoBuf;
			}
			set
			{
				footInfoBuf = value;
			}
		}
		public DataGridView MainDGV{
			get{
				return DGV;
			}
		}
		#endregion
		
		#region クラスメソッド
		#region オーバーライド
		public FormMain()
		{
			//
			// Windows フォーム デザイナ サポートに必要です
			//
			InitializeComponent();

		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing);
		}
		#endregion

		#region Designerで作成されるフォーム等のイベントです
		//このアプリ初期化
		private void FormMain_Load(object sender, EventArgs e)
		{
			// Settings must be loaded first, since every later line reads iniSet.
			iniSet = DeserializeInitSet();
			DataGridViewComboBoxColumn dgvcmbo = (DataGridViewComboBoxColumn)DGV.Columns["colGenr"];
			foreach(string s in iniSet.GenrItem){dgvcmbo.Items.Add(s);}
			DGV.RowTemplate.Height=iniSet.HeightRow;
			timSlidS.Interval =iniSet.SshowInterval;
			this.Size = new Size(iniSet.MainFwidth, iniSet.MainFheigh) ;
			foldInfo.WriteFolder = iniSet.WriteFolder ;
			// FilePls is matched to the jpgTag enum by name, ignoring case; a name with no
			// matching member makes Enum.Parse throw.
			string incomingTag = iniSet.FilePls.ToString();
			foldInfo.FilePlsName =
				(jpgTag)Enum.Parse( typeof(jpgTag), incomingTag, true );
			// Each of the three footnote fields is filled by its own GetFootNote call and then
			// given the same two date separators.
			footInfoBuf = iniSet.GetFootNote();
			footInfoMain = iniSet.GetFootNote();
			footInfoTmp = iniSet.GetFootNote();
			footInfoBuf.DtSeparat[0] = iniSet.DateSep0;
			footInfoBuf.DtSeparat[1] = iniSet.DateSep1;
			footInfoMain.DtSeparat[0] = iniSet.DateSep0;
			footInfoMain.DtSeparat[1] = iniSet.DateSep1;
			footInfoTmp.DtSeparat[0] = iniSet.DateSep0;
			footInfoTmp.DtSeparat[1] = iniSet.DateSep1;
			// Full-row selection lets SelectedRows drive preview and deletion, and with
			// AllowUserToAddRows false no empty new-row appears in loops over Rows.
			DGV.MultiSelect = true;
			DGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			DGV.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			DGV.AllowUserToAddRows = false;
		}
		//フォーム終了
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The genre list is taken from the grid column, not from iniSet, so genres typed into
			// cells during the session are saved too.
			DataGridViewComboBoxColumn dgvcmbo = (DataGridViewComboBoxColumn)DGV.Columns["colGenr"];
			SerializeInitSet(dgvcmbo.Items);
		}
		//初期化メニュー
		private void btnSetInit_Click(object sender, EventArgs e)
		{
			SetInit();
		}
		//脚注設定メニュー
		private void btnSetFootnote_Click(object sender, EventArgs e)
		{
			SetFootnote();
		}
		//ファイル出力設定
		private void btnSetFoldInf_Click(object sender, EventArgs e)
		{
			FormSetFolder fSetF = new FormSetFolder(foldInfo);
			fSetF.ShowDialog(this);
			fSetF.Dispose();
		}
		//回転
		private void btnRotate_Click(object sender, EventArgs e)
		{
			RotatePic();
		}
		//一時脚注
		private void btnTmpFootnote_Click(object sender, EventArgs e)
		{
			SetTmpFN();		
		}
		//プレビュー
		private void btnPreView_Click(object sender, EventArgs e)
		{
			this.Preview();		
		}
		//元の写真へ
		private void btnRestora_Click(object sender, EventArgs e)
		{
			DispOrigPic();
		}
		//スライドショウ開始
		private void btnSlidShow_Click(object sender, EventArgs e)
		{
			SldShowStart();
		}
		//スライド次へ
		private void btnSSnext_Click(object sender, EventArgs e)
		{
			sshowNext(true);
		}
		//スライド前へ
		private void btnSSprv_Click(object sender, EventArgs e)
		{
			sshowNext(false);
		}
		//削除ボタン
		private void btnDel_Click(object sender, EventArgs e)
		{
			DelDspFile();
		}
		//出力ボタン
		private void btnWrite_Click(object sender, EventArgs e)
		{
			// The bar is reset before and after the copy, so it only shows progress while
			// CopyWithFN runs.
			ProgressBar.Value = 0;
			CopyWithFN();
			ProgressBar.Value = 0;
		}
		//DGV
		private void DGV_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			//コンボボックスを編集時にドロップダウンリストを表示させる
			DataGridView dgv = (DataGridView)sender;
			// Sending F4 on entry opens the genre cell's drop-down at once, without a second
			// click.
			if( ( dgv.Columns[e.ColumnIndex].Name == "colGenr")
				&&( dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)){
				SendKeys.Send("{F4}");
			}
		}
		private void DGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			//コンボボックスの内容を編集可能にする
			if (e.Control is DataGridViewComboBoxEditingControl){
				DataGridView dataGridView = (DataGridView)sender;
				if (dataGridView.CurrentCell.OwningColumn.Name == "colGenr"){
					DataGridViewComboBoxEditingControl comboBox
						= (DataGridViewComboBoxEditingControl)e.Control;
					// DropDown style makes the list editable as text, so a genre not yet in the
					// list can be typed; DGV_CellValidating then adds it.
					comboBox.DropDownStyle = ComboBoxStyle.DropDown;
				}
			}
		}
		private void DGV_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			//ジャンルに新しく入力された物は追加する
			DataGridView dgv = (DataGridView)sender;
			if( (dgv.Columns[e.ColumnIndex].Name=="colGenr")
				&&( (dgv.Columns[e.ColumnIndex]) is DataGridViewComboBoxColumn)){
				DataGridViewComboBoxColumn cmbBox
					= (DataGridViewComboBoxColumn)dgv.Columns[e.ColumnIndex];
				// The grid does not accept a combo value missing from its column's Items, so a
				// typed genre is added first; Contains keeps it from being added twice.
				if(!cmbBox.Items.Contains(e.FormattedValue)){
					cmbBox.Items.Add(e.FormattedValue);
				}
				// The typed text is written straight into the cell so the new genre becomes its
				// value.
				dgv[e.ColumnIndex,e.RowIndex].Value = e.FormattedValue;
			}
		}
		//以下ドラッグドロップ処理
		private void DGV_DragDrop(object sender, DragEventArgs e)
		{
			//ドロップされたすべてのファイル名を取得する
			string[] pth =
				(string[])e.Data.GetData(DataFormats.FileDrop, false);

			//ドロップされたすべてのファイルに対して処理をする
			List<string> fileArray = new List<string>();
			for (int i = 0; i < pth.Length; i++)
			{
				// A dropped folder adds only the files directly inside it; subfolders are not
				// searched. Non-JPEG files are dropped later by AddA_Row. A folder may carry other
				// attributes too, such as hidden or read-only.
				if (File.GetAttributes(pth[i]).HasFlag(FileAttributes.Directory))
				{
					//フォルダの時は、フォルダ以下のファイルすべてを対象とする
					 string[] filesInfolda
						= Directory.GetFiles(pth[i], "*", SearchOption.TopDirectoryOnly);
					 for (int j = 0; j < filesInfolda.Length; j++)
					 {
						fileArray.Add(filesInfolda[j]);
					 }
				}
				else
				{
					fileArray.Add(pth[i]);
				}
			}
			foreach (string fn in fileArray)
			{
				AddA_Row(fn);
			}
		}
		private void DGV_DragEnter(object sender, DragEventArgs e)
		{
			// Any other data gets None, so DGV_DragDrop is only raised for file drops.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}
		//ファイルリストクリア
		private void リストクリアToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DGV.Rows.Clear();
			// The shown picture is disposed before the reference is dropped.
			if (picBoxConfrm.Image != null) picBoxConfrm.Image.Dispose();
			picBoxConfrm.Image = null;
		}
		//選択行の削除
		private void DelRow_Click(object sender, EventArgs e)
		{
			// Each removal raises DGV_RowsRemoved, which disables the buttons only once the last
			// row is gone.
			foreach(DataGridViewRow r  in DGV.SelectedRows){
				DGV.Rows.Remove(r);
			}
		}
		//リストが空になったら、スライドショウとコピー後に使えるボタンを止める
		private void DGV_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// Clearing the list, deleting its rows or 削除 of the last copy leaves no row to show.
			if (DGV.Rows.Count > 0) return;
			timSlidS.Stop();
			grpSS.Enabled = false;
			btnDel.Enabled = false;
			btnRestora.Enabled = false;
			btnRotate.Enabled = false;
			btnPreView.Enabled = false;
			btnTmpFootnote.Enabled = false;
		}
		//１行目のタイトルをコピー
		private void CopyTopTitle_Click(object sender, EventArgs e)
		{
			CopyTopToEnd(colTitle.Index);
		}//１行目のジャンル
		private void CopyTopGenre_Click(object sender, EventArgs e)
		{
			CopyTopToEnd(colGenr.Index);
		}
		//１行目のコメント
		private void CopyTopCommnt_Click(object sender, EventArgs e)
		{
			CopyTopToEnd(colComme.Index);
		}
		//プレビュー
		private void プレビューToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PreViewTargetRowS();
		}
		private void DGV_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			if( ( dgv.Columns[e.ColumnIndex].Name == "colImg")
				&&( dgv.Columns[e.ColumnIndex] is DataGridViewImageColumn)){
			}
		}
		//行選択
		private void DGV_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			int nRow=0;
			// Before any picture is shown, e.g. before the first copy, entering a row only moves
			// the grid's selection; afterwards it also updates the picture and the row label.
			if(picBoxConfrm.Image != null){
				// RowEnter comes before the grid moves its selection, so the entered row is e's.
				nRow = e.RowIndex;
				lblCrntRow.Text = (nRow+1).ToString();
				DGV.Rows[nRow].Selected = true;
				// A row added after the copy has no copy yet and shows its source photo.
				string fFull = (string)(DGV["WFile",nRow].Value ?? DGV["colFile",nRow].Value);
				Preview preview = new PrvUtil();
				Bitmap bFull = preview.ReadFileStream(fFull);
				picBoxConfrm.Image = new Bitmap(bFull);
			}
		}
		#region Menu
		//メニュ終了
		private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		//メニュ初期設定
		private void 初期設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetInit();
		}
		//メニュ脚注設定
		private void 脚注設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetFootnote();
		}
		//メニュコピー先フォルダ
		private void コピー先フォルダToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormSetFolder fSetF = new FormSetFolder(foldInfo);
			fSetF.ShowDialog(this);
			fSetF.Dispose();
		}
		//コピー開始
		private void 書き出しToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyWithFN();
		}
		//バージョン情報
		private void aboutMEToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sVersion = "日付も入れてよ"+Environment.NewLine
				+"Ver0.1.3(Feb.2010)";
			System.Windows.Forms.MessageBox.Show(sVersion, "About Me"
				, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		//コピー先フォルダを開く
		private void フォルダを開くToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpnCpyFoldr();
		}
		#endregion
		#endregion

		#endregion

		#region プライベートメソッド
		//コピー先フォルダを開く
		private void btnOpnDir_Click(object sender, EventArgs e)
		{
			OpnCpyFoldr();
		}
		private void OpnCpyFoldr()
		{
			// Process.Start on a folder path opens it in the shell's file browser.
			string cpyFoldr = foldInfo.WriteFolder;
			System.Diagnostics.Process.Start(cpyFoldr);
		}
		//行削除 画面行位置も
		private void DelDspFile()
		{
			int nDel = 0;
			// With nothing selected there is no row to delete.
			if (DGV.SelectedRows.Count <= 0) return;
			// Only one row is handled; after a copy MultiSelect is false, so at most one row is
			// selected.
			foreach (DataGridViewRow dr in DGV.SelectedRows)
			{
				nDel = dr.Index;
				break;
			}
			// Only the output copy is deleted, never the source in colFile, and the row is removed
			// only when that copy exists.
			string fl = (string)DGV["WFile", nDel].Value;
			//出力フォルダのファイルを削除
			if (System.IO.File.Exists(fl))
			{
				System.IO.File.Delete(fl);
				DGV.Rows.RemoveAt(nDel);
			}
			//次のカレントを表示する
			try
			{
				// After RemoveAt, the following row moves to index nDel; when the deleted row was
				// last, the indexer throws, fl keeps the deleted path, which no longer exists, and
				// the else branch clears the picture.
				fl = (string)DGV["WFile", nDel].Value;
			}
			catch (Exception)
			{
			}
			if (System.IO.File.Exists(fl))
			{
				Preview preview = new PrvUtil();
				Bitmap bmpFile = preview.ReadFileStream(fl);
				picBoxConfrm.Image = new Bitmap(bmpFile);
				DGV.Rows[nDel].Selected = true;
			}
			else
			{
				picBoxConfrm.Image = null;
				btnDel.Enabled = false;
			}
		}
		//プレビュー
		private void Preview()
		{
			// The dialog gets the picture box, footInfoTmp and the current row, so a single-photo
			// preview can use a footnote other than footInfoMain.
			int nCrnt = GetSelIndex();
			DataGridViewRow r = DGV.Rows[nCrnt];
			FormPreview fPrev 
				= new FormPreview(picBoxConfrm, footInfoTmp, r, true);
			fPrev.ShowDialog(this);
			fPrev.Dispose();
		}
		//回転
		private void RotatePic()
		{
			// Works on a copy of the shown picture, which is drawn while a new blank bitmap takes
			// its place in the picture box; only the display turns, and no file is written.
			Bitmap cImage = new Bitmap(picBoxConfrm.Image);
			// Width and height swap for a quarter turn: a 640×480 picture gives a new bitmap 480
			// wide and 640 tall.
			int H = cImage.Width;
			int W = cImage.Height;
			Bitmap bmp = new Bitmap(W, H);
			picBoxConfrm.Image = bmp;
			Graphics rotGraphics = Graphics.FromImage(picBoxConfrm.Image);
			// GDI+ transforms prepend, so each point is first moved up by W and then turned 90°
			// clockwise: the 640×480 image drawn at (0,0) first spans y −480..0, and after the
			// turn it spans x 0..480 and y 0..640, filling the new bitmap.
			rotGraphics.RotateTransform(90);	//回転
			//90度の回転に伴う位置調整
			rotGraphics.TranslateTransform(0, -W);
			rotGraphics.DrawImage(cImage, 0, 0, H, W);

			rotGraphics.Dispose();
			cImage.Dispose();
		}
		//一時脚注設定
		private void SetTmpFN()
		{
			// footInfoBuf is primed with the temporary footnote, and whatever it holds when the
			// dialog closes becomes footInfoTmp.
			footInfoBuf = footInfoTmp;
			FormFootnote fFote =
				new FormFootnote(footInfoMain);
			if (footInfoMain == null) return;
			fFote.ShowDialog(this);
			fFote.Dispose();
			footInfoTmp = footInfoBuf;
		}
		//オリジナル写真表示
		private void DispOrigPic()
		{
			int n=0;
			// Shows the source photo from colFile in place of the output copy or a rotated view.
			n = GetSelIndex();
			string fl = (string)DGV["colFile", n].Value;
			Preview preview = new PrvUtil();
			Bitmap imgFile = preview.ReadFileStream(fl);
			picBoxConfrm.Image = new Bitmap(imgFile);
		}
		//スライドショウ
		private void timSlidS_Tick(object sender, EventArgs e)
		{
			sshowNext(true);
		}
		//スライド-前、次
		private int sshowNext(bool _direct)
		{
			int nCrnt=0;
			// Steps from the first selected row and wraps at both ends: with 5 rows, next from
			// index 4 gives 5, which is not below 5, so 0; previous from 0 gives −1, so 4.
			nCrnt = GetSelIndex();
			if (_direct)
			{
				//次
				nCrnt++;
				if (!(nCrnt < DGV.Rows.Count))
				{
					nCrnt = 0;
				}
			}
			else
			{
				//前
				nCrnt--;
				if (nCrnt < 0)
				{
					nCrnt = DGV.Rows.Count - 1;
				}
			}
			// The label is one-based, so index 0 shows 1.
			lblCrntRow.Text = (nCrnt+1).ToString();
			// Setting Selected does not clear the other rows, so the one current row is kept here.
			DGV.ClearSelection();
			DGV.Rows[nCrnt].Selected = true;
			// The slideshow shows the output copy in WFile, not the source photo, so it only works
			// after the copy has run; a row added after the copy shows its source photo.
			string fl = (string)(DGV["WFile", nCrnt].Value ?? DGV["colFile", nCrnt].Value);
			Preview preview = new PrvUtil();
			Bitmap bmpFile = preview.ReadFileStream(fl);
			// The old image is disposed before it is replaced, and the bitmap just read is
			// disposed once copied, so repeated ticks do not pile up bitmaps.
			if (picBoxConfrm.Image != null) picBoxConfrm.Image.Dispose();
			picBoxConfrm.Image = new Bitmap(bmpFile);
			bmpFile.Dispose();
			return nCrnt;
		}
		//スライド開始/停止
		private void SldShowStart()
		{
			if (timSlidS.Enabled) timSlidS.Stop();
			else timSlidS.Start();
		}
		//脚注設定
		private void SetFootnote()
		{
			// footInfoBuf is primed with the current list footnote, so if the dialog leaves it
			// alone footInfoMain stays as it was; whatever it holds at close is used for the next
			// copy and saved on exit.
			footInfoBuf = footInfoMain;
			FormFootnote fFote = new FormFootnote(footInfoMain);
			if (footInfoMain == null) return;
			fFote.ShowDialog(this);
			fFote.Dispose();
			footInfoMain = footInfoBuf;
		}
		//初期化設定
		private void SetInit()
		{
			// After the dialog the genre list is rebuilt from iniSet.GenrItem, replacing the
			// column's earlier Items, and the slideshow interval is reapplied; row height and
			// window size are only read at load.
			FormSetInit fPref = new FormSetInit(iniSet);
			fPref.ShowDialog(this);
			fPref.Dispose();
			DataGridViewComboBoxColumn dgvcmbo =
				(DataGridViewComboBoxColumn)DGV.Columns["colGenr"];
			dgvcmbo.Items.Clear();
			foreach (string s in iniSet.GenrItem)
			{
				dgvcmbo.Items.Add(s);
			}
			timSlidS.Interval = iniSet.SshowInterval;
		}
		//次のプリビューリスト
		private void PreViewTargetRowS()
		{
			// Unlike Preview, this passes every selected row, with the list-wide footInfoMain.
			DataGridViewSelectedRowCollection
				sltdRows = DGV.SelectedRows;
			FormPreview fPrev = 
				new FormPreview(sltdRows, footInfoMain, false); 
			if (sltdRows.Count < 0) return;
			fPrev.ShowDialog(this);
			fPrev.Dispose();
		}
		//実行部
		#region DataGridViewCell作成･書き込み部
		
		//1行目をコピー
		private void CopyTopToEnd(Int32 _col)
		{
			// Row 0 is the source; _col is the title, genre or comment column.
			String topVal = (String)DGV[_col,0].Value;
			// Every row, row 0 included, gets the value, so a null in row 0 clears the column.
			for (Int32 i = 0; i < DGV.Rows.Count; i++)
			{
				DGV[_col, i].Value = topVal;
			}
		}		
		
		//写真ファイルであること、存在チェック
		private void CheckJpeg(String path)
		{
			//拡張子チェック
			String ext = Path.GetExtension(path);
			// Upper-casing makes the test case-insensitive, so .jpg, .JPG and .Jpeg all pass.
			ext = ext.ToUpper();
			if((ext==".JPEG")||(ext==".JPG"))
			{
			}
			else
			{
				throw new FileNotFoundException();
			}
			//ファイル存在チェック
			if(File.Exists(path))
			{}
			else
			{
				throw new FileNotFoundException();
			}
			//Jpegですか、中身チェック
			try
			{
				// 前2バイトを読み込む。
				byte[] dat = new byte[2];
				// The first two bytes must be the JPEG start-of-image marker FF D8, so a renamed
				// non-JPEG file is refused even with a .jpg extension.
				System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				for (int i=0; i<dat.Length; i++) dat[i] = (byte)fileStream.ReadByte();
				if (dat[0]==0xFF&&dat[1]==0xD8)
				{
					fileStream.Close();
					return;
				}
				else
				{
					fileStream.Close();
					throw new Exception("Jpegではない");
				}
			}
			catch (Exception e)
			{
				// Every failure reaches the caller as an exception; AddA_Row catches any of them
				// and skips the file.
				throw e;
			}
		}
		//選択ファイルの容量を測定し出力フォルダに十分空きがあるか確認
		private bool CheckDiskSpace()
		{
			long fileByteSize = 0;
			string strPath = "";
			System.IO.FileInfo fileInfo;
			// The source files of every row are summed, not only the selected ones: three photos
			// of 2,000,000 bytes ask ChekSpace about 6,000,000 bytes.
			foreach (DataGridViewRow dr in DGV.Rows)
			{
				strPath = (string)dr.Cells["colFile"].Value;
				fileInfo = new System.IO.FileInfo(strPath);
				fileByteSize +=  fileInfo.Length;	//Byte
			}
			// When ChekSpace returns false, a message naming the write folder is shown, and
			// returning false cancels the copy.
			if (foldInfo.ChekSpace(fileByteSize)) return true;

			string msgOver = 
				"書込みフォルダ(" + foldInfo.WriteFolder;
			msgOver += Environment.NewLine;
			msgOver += ")";
			msgOver += "に十分な空きがありません。別のフォルダにしてください";
			System.Windows.Forms.MessageBox.Show(msgOver);
			return false;
		}
		//日時　書式を揃える
		public String ChkFormat(string timeStmp)
		{
			// ユーザーにコードから DateTime に合った形に変換させる
			if (timeStmp == null) return "";	// Notnullチェック
			//区切り文字が不統一な場合などあるので
			//一旦日にちと時間を別々にする
			//日付と時間の部分に、区切って格納
			String[] strTmp;
			// The date and time parts are split on the space, e.g. "2010:02:08 12:34:56" becomes
			// "2010/02/08" and "12:34:56"; only colons in the date part are replaced. A date
			// without a time part is read as midnight.
			strTmp = timeStmp.Split(' ');
			// ／に統一
			strTmp[0] = strTmp[0].Replace(":", "/");
			//日付と時間を結合する
			timeStmp = strTmp[0] + " " + (strTmp.Length > 1 ? strTmp[1] : "");
			// The result is DateTime.ToString() in the current culture; an unparseable stamp gives
			// an empty string, which AddA_Row replaces with the file's creation time.
			DateTime orgDateTime;
			// 形式チェック
			try
			{
				orgDateTime = DateTime.Parse(timeStmp); // ここで FormatException の可能性
			}
			catch (Exception)
			{
				return "";
			}
			return orgDateTime.ToString();
		}
		//列作成
		private String ComboItemAdd(string _item)
		{
			//ドロップダウンリストにないときは追加する
			DataGridViewComboBoxColumn genrCmb =
				(DataGridViewComboBoxColumn)DGV.Columns["colGenr"];
			// Items are compared by their text, so a genre is never added twice; a new one goes
			// into both the grid column and iniSet.GenrItem.
			for (int i = 0; i < genrCmb.Items.Count; i++)
			{
				if (genrCmb.Items[i].ToString() == _item)
				{
					return _item;
				}
			}
			genrCmb.Items.Add(_item);
			iniSet.GenrItem.Add(_item);
			return _item;
		}
		//選択行 WriteFileに新パス追記
		
		private void CopyWithFN()
		{

			int nCrnt = 0;			
			// An empty list or too little room in the write folder ends the copy before anything
			// is written.
			if (DGV.Rows.Count == 0) return;
			if (!CheckDiskSpace()) return;
			// One PrvFormMain serves the whole run, built with the picture box, the list-wide
			// footnote and the row count.
			Preview preview = new PrvFormMain(picBoxConfrm,footInfoMain,DGV.Rows.Count);
			DGV.ClearSelection();
			ProgressBar.Minimum = 0;
			// Each row adds 1, so for twelve rows the bar ends at 12 of 12.
			ProgressBar.Maximum = DGV.Rows.Count;
			string strPath;
			foreach (DataGridViewRow r in DGV.Rows)
			{
				// Draw comes before Write for each row; the path Write returns goes into WFile,
				// which the slideshow, delete and row-entry code later read.
				preview.Draw(r);			//表示・保存用
				strPath = preview.Write(r,foldInfo);	//出力フォルダに保存しパス取得
				DGV["WFile", r.Index].Value
						= strPath;		//dg-WFileに書く
				ProgressBar.Value += 1;
			}
			//表示をリストの先頭に戻し、プレビューで1枚目を表示
			string fl = (string)DGV["WFile", nCrnt].Value;
			// nCrnt is still 0, so the first row's output copy is shown.
			Bitmap bmpFile = preview.ReadFileStream(fl);
			picBoxConfrm.Image = new Bitmap(bmpFile);
			// From here on only single selection is possible, so GetSelIndex and DelDspFile work
			// on one current row.
			DGV.MultiSelect = false;
			//スライド関係
			grpSS.Enabled = true;
			btnSlidShow.Enabled = true;
			btnSSnext.Enabled = true;
			btnSSprv.Enabled = true;
			//その他関係
			btnDel.Enabled = true;
			btnRestora.Enabled = true;
			btnRotate.Enabled = true;
			btnPreView.Enabled = true;
			btnTmpFootnote.Enabled = true;
			lblSoSu.Text = (DGV.Rows.Count).ToString();
			DGV.Rows[0].Selected = true;
		}
		//行に記入
		private void AddA_Row(string _path)
		{
			Dictionary<TagName, string> strTag;
			try
			{
				// A file that fails CheckJpeg, whether by extension, absence or content, is
				// skipped without a message.
				CheckJpeg(_path);
			}
			catch (Exception)
			{
				return;
			}
			Int32 nNwRow;
			PicInfo ediTag = new PicInfo(_path);
			ediTag.ReadStrTag();
			strTag = ediTag.TagStringDic;
			//新規行作成           
			nNwRow = DGV.Rows.Add();
			Preview preview = new PrvUtil();
			Bitmap bmpFile = preview.ReadFileStream(_path);
			// The cell gets its own copy of the thumbnail, so the bitmap that was read can be
			// disposed at once.
			DGV["colImg", nNwRow].Value = new Bitmap(bmpFile);
			bmpFile.Dispose();

			//原寸写真ファイル-DGV
			DGV["colFile", nNwRow].Value = _path;
			//タイトル
			DGV["colTitle", nNwRow].Value = strTag[TagName.title];
			//ジャンル
			String getStr = strTag[TagName.genre];
			// A genre read from the tags is trimmed and, if new, added to the drop-down list so
			// the combo cell accepts it.
			if (getStr != null)
			{
				getStr = getStr.Trim();
				getStr = ComboItemAdd(getStr);
			}
			DGV["colGenr", nNwRow].Value = getStr;
			//コメント
			DGV["colComme", nNwRow].Value = strTag[TagName.comment];
			//キャプション　＆　手動投稿タグ
			String MStag = strTag[TagName.caption] + "\r\n"
				+ strTag[TagName.MStag];
			// Caption and the second tag sit on two lines; C# concatenation treats a null part as
			// empty, so two missing tags leave just the line break.
			DGV["colMStag", nNwRow].Value = MStag  ;
			//オリジナル日付データ
			string odate = strTag[TagName.orgDate];
			// ChkFormat gives an empty string for a missing or unparseable date, so the file's
			// creation time is shown instead.
			odate = ChkFormat(odate);
			if (odate == null || odate.Trim() == "")
			{
				odate = File.GetCreationTime(_path).ToString();
			}
			DGV["colDate", nNwRow].Value = odate;
		}
		
		//カレント行取得
		private int GetSelIndex(int _rIndex)
		{
			int nIdx=0;
			nIdx = sshowNext(true);
			return nIdx;
		}
		//カレント行取得
		private int GetSelIndex()
		{
			// The first entry in SelectedRows is taken; with nothing selected the result is 0, the
			// first row.
			int nIdx = 0;
			foreach (DataGridViewRow dgvr in DGV.SelectedRows)
			{
				nIdx = dgvr.Index;
				break;
			}
			return nIdx;
		}
		//XmlからiniSetを逆シリアル化
		private InitSet DeserializeInitSet()
		{
			InitSet iniSet = new InitSet();
			//初回・Xmlがない時はデフォルト
			if (!File.Exists(pas))
			{
				// With no settings file yet, the defaults from SetDeflt are used, and nothing is
				// written until the form closes.
				iniSet.SetDeflt();
				return iniSet;
			}
			XmlSerializer serializer = new XmlSerializer(typeof(InitSet));
			// The stream is disposed in finally, so a file that fails to deserialize is still
			// released before the exception reaches the caller.
			System.IO.FileStream fileStream = new System.IO.FileStream(pas, System.IO.FileMode.Open);
			try
			{
				iniSet = (InitSet)serializer.Deserialize(fileStream);
			}
			finally
			{
				if (fileStream != null) fileStream.Dispose();
			}
			return iniSet;
	
		}
		//iniSetをXmlにシリアル化
		private void SerializeInitSet(
			DataGridViewComboBoxCell.ObjectCollection genrItems)
		{
			// A fresh InitSet is filled from live state: row height as loaded, genres from the
			// grid, the timer's interval, the current window size, the folder settings from
			// foldInfo and footInfoMain only, so a temporary footnote is not kept.
			InitSet iniSet = new InitSet();
			iniSet.HeightRow = this.iniSet.HeightRow;
			iniSet.SetGenr(genrItems);
			iniSet.SshowInterval = timSlidS.Interval;
			iniSet.MainFheigh = this.Height;
			iniSet.MainFwidth = this.Width;
			iniSet.WriteFolder = foldInfo.WriteFolder;
			iniSet.FilePls = foldInfo.FilePlsName;
			//脚注
			iniSet.SetFootNote(footInfoMain);
			XmlSerializer serializer = new XmlSerializer(typeof(InitSet));
			// FileMode.Create replaces any earlier settings file.
			using (System.IO.FileStream fileStream = new System.IO.FileStream(pas, System.IO.FileMode.Create))
			{
				serializer.Serialize(fileStream, iniSet);
			}
		}
		#endregion
		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DGV = new System.Windows.Forms.DataGridView();
			this.colImg = new System.Windows.Forms.DataGridViewImageColumn();
			this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colGenr = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colComme = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMStag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FNstring = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DGVmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.プレビューToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CopyTopTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.CopyTopGenre = new System.Windows.Forms.ToolStripMenuItem();
			this.CopyTopCommnt = new System.Windows.Forms.ToolStripMenuItem();
			this.DelRow = new System.Windows.Forms.ToolStripMenuItem();
			this.リストクリアToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnWrite = new System.Windows.Forms.Button();
			this.picBoxConfrm = new System.Windows.Forms.PictureBox();
			this.grpSS = new System.Windows.Forms.GroupBox();
			this.btnSSnext = new System.Windows.Forms.Button();
			this.btnSlidShow = new System.Windows.Forms.Button();
			this.btnSSprv = new System.Windows.Forms.Button();
			this.timSlidS = new System.Windows.Forms.Timer(this.components);
			this.btnDel = new System.Windows.Forms.Button();
			this.btnRestora = new System.Windows.Forms.Button();
			this.btnRotate = new System.Windows.Forms.Button();
			this.btnPreView = new System.Windows.Forms.Button();
			this.lblSoSu = new System.Windows.Forms.Label();
			this.btnTmpFootnote = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.menu = new System.Windows.Forms.MenuStrip();
			this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.脚注設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.出力フォルダToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.初期設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.機能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.書き出しToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.フォルダを開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lblCrntRow = new System.Windows.Forms.Label();
			this.btnOpnDir = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
			this.DGVmenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxConfrm)).BeginInit();
			this.grpSS.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// DGV
			// 
			this.DGV.AllowDrop = true;
			this.DGV.AllowUserToAddRows = false;
			this.DGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colImg,
			this.colFile,
			this.colTitle,
			this.colGenr,
			this.colComme,
			this.colMStag,
			this.colDate,
			this.WFile,
			this.FNstring});
			this.DGV.ContextMenuStrip = this.DGVmenu;
			this.DGV.Location = new System.Drawing.Point(1, 71);
			this.DGV.Name = "DGV";
			this.DGV.RowTemplate.Height = 21;
			this.DGV.Size = new System.Drawing.Size(760, 252);
			this.DGV.TabIndex = 0;
			this.DGV.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_RowEnter);
			this.DGV.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.DGV_RowsRemoved);
			this.DGV.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGV_CellValidating);
			this.DGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_CellClick);
			this.DGV.DragEnter += new System.Windows.Forms.DragEventHandler(this.DGV_DragEnter);
			this.DGV.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGV_EditingControlShowing);
			this.DGV.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_CellEnter);
			this.DGV.DragDrop += new System.Windows.Forms.DragEventHandler(this.DGV_DragDrop);
			// 
			// colImg
			// 
			this.colImg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colImg.HeaderText = "写真";
			this.colImg.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.colImg.MinimumWidth = 30;
			this.colImg.Name = "colImg";
			this.colImg.ReadOnly = true;
			this.colImg.Width = 32;
			// 
			// colFile
			// 
			this.colFile.HeaderText = "File";
			this.colFile.Name = "colFile";
			this.colFile.Visible = false;
			// 
			// colTitle
			// 
			this.colTitle.HeaderText = "タイトル";
			this.colTitle.Name = "colTitle";
			this.colTitle.Width = 150;
			// 
			// colGenr
			// 
			this.colGenr.HeaderText = "ジャンル";
			this.colGenr.Name = "colGenr";
			// 
			// colComme
			// 
			this.colComme.HeaderText = "コメント";
			this.colComme.Name = "colComme";
			this.colComme.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colComme.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colComme.Width = 150;
			// 
			// colMStag
			// 
			this.colMStag.HeaderText = "キャプション(書込み不可)";
			this.colMStag.Name = "colMStag";
			this.colMStag.ReadOnly = true;
			this.colMStag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colMStag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colMStag.Width = 150;
			// 
			// colDate
			// 
			this.colDate.HeaderText = "撮影日時";
			this.colDate.Name = "colDate";
			this.colDate.ReadOnly = true;
			// 
			// WFile
			// 
			this.WFile.HeaderText = "WriteFile";
			this.WFile.Name = "WFile";
			this.WFile.Visible = false;
			this.WFile.Width = 50;
			// 
			// FNstring
			// 
			this.FNstring.HeaderText = "FNstring";
			this.FNstring.Name = "FNstring";
			this.FNstring.Visible = false;
			// 
			// DGVmenu
			// 
			this.DGVmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.プレビューToolStripMenuItem,
			this.CopyTopTitle,
			this.CopyTopGenre,
			this.CopyTopCommnt,
			this.DelRow,
			this.リストクリアToolStripMenuItem});
			this.DGVmenu.Name = "DGVmenu";
			this.DGVmenu.Size = new System.Drawing.Size(252, 136);
			// 
			// プレビューToolStripMenuItem
			// 
			this.プレビューToolStripMenuItem.Name = "プレビューToolStripMenuItem";
			this.プレビューToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
			this.プレビューToolStripMenuItem.Text = "プレビュー";
			this.プレビューToolStripMenuItem.Click += new System.EventHandler(this.プレビューToolStripMenuItem_Click);
			// 
			// CopyTopTitle
			// 
			this.CopyTopTitle.Name = "CopyTopTitle";
			this.CopyTopTitle.Size = new System.Drawing.Size(251, 22);
			this.CopyTopTitle.Text = "1行目のタイトルを全部にコピー";
			this.CopyTopTitle.Click += new System.EventHandler(this.CopyTopTitle_Click);
			// 
			// CopyTopGenre
			// 
			this.CopyTopGenre.Name = "CopyTopGenre";
			this.CopyTopGenre.Size = new System.Drawing.Size(251, 22);
			this.CopyTopGenre.Text = "1行目のジャンルを全部にコピー";
			this.CopyTopGenre.Click += new System.EventHandler(this.CopyTopGenre_Click);
			// 
			// CopyTopCommnt
			// 
			this.CopyTopCommnt.Name = "CopyTopCommnt";
			this.CopyTopCommnt.Size = new System.Drawing.Size(251, 22);
			this.CopyTopCommnt.Text = "1行目のコメントを全部にコピー";
			this.CopyTopCommnt.Click += new System.EventHandler(this.CopyTopCommnt_Click);
			// 
			// DelRow
			// 
			this.DelRow.Name = "DelRow";
			this.DelRow.Size = new System.Drawing.Size(251, 22);
			this.DelRow.Text = "削除";
			this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
			// 
			// リストクリアToolStripMenuItem
			// 
			this.リストクリアToolStripMenuItem.Name = "リストクリアToolStripMenuItem";
			this.リストクリアToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
			this.リストクリアToolStripMenuItem.Text = "リストクリア";
			this.リストクリアToolStripMenuItem.Click += new System.EventHandler(this.リストクリアToolStripMenuItem_Click);
			// 
			// btnWrite
			// 
			this.btnWrite.Location = new System.Drawing.Point(675, 42);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(75, 23);
			this.btnWrite.TabIndex = 1;
			this.btnWrite.Text = "コピー開始";
			this.btnWrite.UseVisualStyleBackColor = true;
			this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
			// 
			// picBoxConfrm
			// 
			this.picBoxConfrm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.picBoxConfrm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBoxConfrm.Location = new System.Drawing.Point(1, 329);
			this.picBoxConfrm.Name = "picBoxConfrm";
			this.picBoxConfrm.Size = new System.Drawing.Size(219, 224);
			this.picBoxConfrm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picBoxConfrm.TabIndex = 4;
			this.picBoxConfrm.TabStop = false;
			// 
			// grpSS
			// 
			this.grpSS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.grpSS.Controls.Add(this.btnSSnext);
			this.grpSS.Controls.Add(this.btnSlidShow);
			this.grpSS.Controls.Add(this.btnSSprv);
			this.grpSS.Enabled = false;
			this.grpSS.Location = new System.Drawing.Point(242, 329);
			this.grpSS.Name = "grpSS";
			this.grpSS.Size = new System.Drawing.Size(207, 48);
			this.grpSS.TabIndex = 5;
			this.grpSS.TabStop = false;
			this.grpSS.Text = "スライドショウ";
			// 
			// btnSSnext
			// 
			this.btnSSnext.Enabled = false;
			this.btnSSnext.Location = new System.Drawing.Point(151, 18);
			this.btnSSnext.Name = "btnSSnext";
			this.btnSSnext.Size = new System.Drawing.Size(44, 23);
			this.btnSSnext.TabIndex = 4;
			this.btnSSnext.Text = "次";
			this.btnSSnext.UseVisualStyleBackColor = true;
			this.btnSSnext.Click += new System.EventHandler(this.btnSSnext_Click);
			// 
			// btnSlidShow
			// 
			this.btnSlidShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSlidShow.Enabled = false;
			this.btnSlidShow.Location = new System.Drawing.Point(70, 18);
			this.btnSlidShow.Name = "btnSlidShow";
			this.btnSlidShow.Size = new System.Drawing.Size(75, 23);
			this.btnSlidShow.TabIndex = 2;
			this.btnSlidShow.Text = "開始/中断";
			this.btnSlidShow.UseVisualStyleBackColor = true;
			this.btnSlidShow.Click += new System.EventHandler(this.btnSlidShow_Click);
			// 
			// btnSSprv
			// 
			this.btnSSprv.Enabled = false;
			this.btnSSprv.Location = new System.Drawing.Point(17, 19);
			this.btnSSprv.Name = "btnSSprv";
			this.btnSSprv.Size = new System.Drawing.Size(47, 23);
			this.btnSSprv.TabIndex = 3;
			this.btnSSprv.Text = "前";
			this.btnSSprv.UseVisualStyleBackColor = true;
			this.btnSSprv.Click += new System.EventHandler(this.btnSSprv_Click);
			// 
			// timSlidS
			// 
			this.timSlidS.Tick += new System.EventHandler(this.timSlidS_Tick);
			// 
			// btnDel
			// 
			this.btnDel.Enabled = false;
			this.btnDel.Location = new System.Drawing.Point(374, 479);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(75, 23);
			this.btnDel.TabIndex = 13;
			this.btnDel.Text = "削除";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnRestora
			// 
			this.btnRestora.Enabled = false;
			this.btnRestora.Location = new System.Drawing.Point(241, 398);
			this.btnRestora.Name = "btnRestora";
			this.btnRestora.Size = new System.Drawing.Size(93, 23);
			this.btnRestora.TabIndex = 7;
			this.btnRestora.Text = "元の写真に戻す";
			this.btnRestora.UseVisualStyleBackColor = true;
			this.btnRestora.Click += new System.EventHandler(this.btnRestora_Click);
			// 
			// btnRotate
			// 
			this.btnRotate.Enabled = false;
			this.btnRotate.Location = new System.Drawing.Point(350, 398);
			this.btnRotate.Name = "btnRotate";
			this.btnRotate.Size = new System.Drawing.Size(75, 23);
			this.btnRotate.TabIndex = 8;
			this.btnRotate.Text = "画像回転";
			this.btnRotate.UseVisualStyleBackColor = true;
			this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
			// 
			// btnPreView
			// 
			this.btnPreView.Enabled = false;
			this.btnPreView.Location = new System.Drawing.Point(241, 479);
			this.btnPreView.Name = "btnPreView";
			this.btnPreView.Size = new System.Drawing.Size(93, 23);
			this.btnPreView.TabIndex = 9;
			this.btnPreView.Text = "確認/上書き";
			this.btnPreView.UseVisualStyleBackColor = true;
			this.btnPreView.Click += new System.EventHandler(this.btnPreView_Click);
			// 
			// lblSoSu
			// 
			this.lblSoSu.AutoSize = true;
			this.lblSoSu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSoSu.Location = new System.Drawing.Point(251, 520);
			this.lblSoSu.Name = "lblSoSu";
			this.lblSoSu.Size = new System.Drawing.Size(19, 14);
			this.lblSoSu.TabIndex = 10;
			this.lblSoSu.Text = "   ";
			this.lblSoSu.Visible = false;
			// 
			// btnTmpFootnote
			// 
			this.btnTmpFootnote.Enabled = false;
			this.btnTmpFootnote.Location = new System.Drawing.Point(241, 427);
			this.btnTmpFootnote.Name = "btnTmpFootnote";
			this.btnTmpFootnote.Size = new System.Drawing.Size(100, 23);
			this.btnTmpFootnote.TabIndex = 12;
			this.btnTmpFootnote.Text = "脚注一時変更";
			this.btnTmpFootnote.UseVisualStyleBackColor = true;
			this.btnTmpFootnote.Click += new System.EventHandler(this.btnTmpFootnote_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ProgressBar});
			this.statusStrip.Location = new System.Drawing.Point(0, 543);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(762, 22);
			this.statusStrip.TabIndex = 15;
			this.statusStrip.Text = "statusStrip1";
			// 
			// ProgressBar
			// 
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(100, 16);
			// 
			// menu
			// 
			this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ファイルToolStripMenuItem,
			this.設定ToolStripMenuItem,
			this.機能ToolStripMenuItem});
			this.menu.Location = new System.Drawing.Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Size = new System.Drawing.Size(762, 26);
			this.menu.TabIndex = 17;
			this.menu.Text = "menuStrip1";
			// 
			// ファイルToolStripMenuItem
			// 
			this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.終了ToolStripMenuItem});
			this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
			this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
			this.ファイルToolStripMenuItem.Text = "ファイル";
			// 
			// 終了ToolStripMenuItem
			// 
			this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
			this.終了ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.終了ToolStripMenuItem.Text = "終了";
			this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
			// 
			// 設定ToolStripMenuItem
			// 
			this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.脚注設定ToolStripMenuItem,
			this.出力フォルダToolStripMenuItem,
			this.初期設定ToolStripMenuItem});
			this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
			this.設定ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
			this.設定ToolStripMenuItem.Text = "設定";
			// 
			// 脚注設定ToolStripMenuItem
			// 
			this.脚注設定ToolStripMenuItem.Name = "脚注設定ToolStripMenuItem";
			this.脚注設定ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.脚注設定ToolStripMenuItem.Text = "脚注設定";
			this.脚注設定ToolStripMenuItem.Click += new System.EventHandler(this.脚注設定ToolStripMenuItem_Click);
			// 
			// 出力フォルダToolStripMenuItem
			// 
			this.出力フォルダToolStripMenuItem.Name = "出力フォルダToolStripMenuItem";
			this.出力フォルダToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.出力フォルダToolStripMenuItem.Text = "コピー先フォルダ";
			this.出力フォルダToolStripMenuItem.Click += new System.EventHandler(this.コピー先フォルダToolStripMenuItem_Click);
			// 
			// 初期設定ToolStripMenuItem
			// 
			this.初期設定ToolStripMenuItem.Name = "初期設定ToolStripMenuItem";
			this.初期設定ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.初期設定ToolStripMenuItem.Text = "初期設定";
			this.初期設定ToolStripMenuItem.Click += new System.EventHandler(this.初期設定ToolStripMenuItem_Click);
			// 
			// 機能ToolStripMenuItem
			// 
			this.機能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.書き出しToolStripMenuItem,
			this.フォルダを開くToolStripMenuItem,
			this.aboutMEToolStripMenuItem});
			this.機能ToolStripMenuItem.Name = "機能ToolStripMenuItem";
			this.機能ToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
			this.機能ToolStripMenuItem.Text = "機能・他";
			// 
			// 書き出しToolStripMenuItem
			// 
			this.書き出しToolStripMenuItem.Name = "書き出しToolStripMenuItem";
			this.書き出しToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.書き出しToolStripMenuItem.Text = "書き出し";
			this.書き出しToolStripMenuItem.Click += new System.EventHandler(this.書き出しToolStripMenuItem_Click);
			// 
			// フォルダを開くToolStripMenuItem
			// 
			this.フォルダを開くToolStripMenuItem.Name = "フォルダを開くToolStripMenuItem";
			this.フォルダを開くToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.フォルダを開くToolStripMenuItem.Text = "フォルダを開く";
			this.フォルダを開くToolStripMenuItem.Click += new System.EventHandler(this.フォルダを開くToolStripMenuItem_Click);
			// 
			// aboutMEToolStripMenuItem
			// 
			this.aboutMEToolStripMenuItem.Name = "aboutMEToolStripMenuItem";
			this.aboutMEToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.aboutMEToolStripMenuItem.Text = "AboutME";
			this.aboutMEToolStripMenuItem.Click += new System.EventHandler(this.aboutMEToolStripMenuItem_Click);
			// 
			// lblCrntRow
			// 
			this.lblCrntRow.AutoSize = true;
			this.lblCrntRow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCrntRow.Location = new System.Drawing.Point(226, 520);
			this.lblCrntRow.Name = "lblCrntRow";
			this.lblCrntRow.Size = new System.Drawing.Size(19, 14);
			this.lblCrntRow.TabIndex = 18;
			this.lblCrntRow.Text = "   ";
			this.lblCrntRow.Visible = false;
			// 
			// btnOpnDir
			// 
			this.btnOpnDir.Location = new System.Drawing.Point(503, 42);
			this.btnOpnDir.Name = "btnOpnDir";
			this.btnOpnDir.Size = new System.Drawing.Size(99, 23);
			this.btnOpnDir.TabIndex = 19;
			this.btnOpnDir.Text = "コピー先を開く";
			this.btnOpnDir.UseVisualStyleBackColor = true;
			this.btnOpnDir.Click += new System.EventHandler(this.btnOpnDir_Click);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(762, 565);
			this.Controls.Add(this.lblCrntRow);
			this.Controls.Add(this.btnOpnDir);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menu);
			this.Controls.Add(this.lblSoSu);
			this.Controls.Add(this.btnTmpFootnote);
			this.Controls.Add(this.btnRotate);
			this.Controls.Add(this.btnPreView);
			this.Controls.Add(this.btnRestora);
			this.Controls.Add(this.grpSS);
			this.Controls.Add(this.DGV);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.picBoxConfrm);
			this.Controls.Add(this.btnWrite);
			this.Name = "FormMain";
			this.Text = "日付も入れてよ(Ver0.1.3)02/08";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
			this.DGVmenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBoxConfrm)).EndInit();
			this.grpSS.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
