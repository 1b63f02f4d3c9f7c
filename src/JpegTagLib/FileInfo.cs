/*
 * Works out file names for saved photos. The path-taking constructors record the source path and
 * its creation time as text, then derive a target name. That name is either the source path
 * itself, or a name in the write folder with a tag value appended and made unique. SetPicFile
 * instead derives a name beside the source with a fixed suffix.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JpegTagEditor;

namespace JpegTagLib
{
	class FileInfo
	{
		private string fileNameNew;
		private string timeStmp ;
		private string fileNameOrg ;
		//元ファイル名と更新日
		public string FileNameNew
		{
			get { return fileNameNew; }
			set { fileNameNew = value; }
		}
		public string FileNameOrg
		{
			get { return fileNameOrg; }
			set { fileNameOrg = value; }
		}
		public string TimeStamp
		{
			get { return timeStmp; }
		}
		public FileInfo()
		{

		}
		/// <summary>
		///メインFormでドラッグされたファイル用 
		/// </summary>
		/// <param name="_name"></param>
		public FileInfo(string _name)
		{
			fileNameOrg = _name ;
			timeStmp = File .GetCreationTime(fileNameOrg).ToString();
			string path = Path.GetDirectoryName(_name);
			string nameOnly = Path.GetFileNameWithoutExtension(_name);
			string ex = Path.GetExtension(_name);
			// Recombining the three parts gives the source path again, so C:\a\b.jpg stays
			// C:\a\b.jpg.
			fileNameNew = Path.Combine(path, nameOnly + ex);
		}
		/// <summary>
		/// 書き込みの時の新ファイル名作成　
		/// </summary>
		/// <param name="row"></param>
		/// <param name="_fi"></param>
		public FileInfo(DataGridViewRow row, FolderInfo _fi)
		{
			string fileName = (string)row.Cells["colFile"].Value;
			timeStmp = File.GetCreationTime(fileName).ToString();
			fileNameOrg = fileName;
			string path = Path.GetDirectoryName(fileName);
			string nameOnly = Path.GetFileNameWithoutExtension(fileName);
			string ex = Path.GetExtension(fileName);

			string folder = _fi.WriteFolder;
			string nameNew = nameOnly ;
			// FilePlsName picks which cell is appended to the bare name. For example, img.jpg with
			// title "Trip?" and folder E:\out gives E:\out\imgTrip_.jpg, while NC keeps
			// E:\out\img.jpg.
			switch (_fi.FilePlsName)
			{
				case jpgTag.NC:
					break;
				case jpgTag.Title:
					nameNew += ValidFileName((string)row.Cells["colTitle"].Value);
					break;
				case jpgTag.Genre:
					nameNew += ValidFileName((string)row.Cells["colGenr"].Value);
					break;
				case jpgTag.Comment:
					nameNew += ValidFileName((string)row.Cells["colComme"].Value);
					break;
			}
			
			fileNameNew = Path.Combine(folder, nameNew + ex);
			//新規ファイル名が既存のものであればリネーム
			fileNameNew = ChkSameName(fileNameNew);
		}
		/// <summary>
		/// 新ファイル名が既存の場合にファイル名を変える
		/// </summary>
		/// <param name="chkFileName">チェック対象新ファイル</param>
		/// <returns></returns>
		private string ChkSameName(string chkFileName)
		{
			string strFileNameOnly = Path.GetFileNameWithoutExtension(chkFileName);
			string baseName;
			int limtCnt = 5;
			int i = 0;
			string folder = Path.GetDirectoryName(chkFileName);
			string ext = Path.GetExtension(chkFileName);
			while(true)
			{
				// Each pass adds one underscore before the extension, so x.jpg and then x_.jpg up
				// to x_____.jpg are checked, six names in all. If all of them exist, the loop ends
				// and the source name followed by the current time as yyyyMMddHHmmss is used
				// instead.
				if (i > limtCnt) break;
				//同名がなければ戻る
				if (File.Exists(chkFileName))
				{
					baseName = Path.GetFileNameWithoutExtension(chkFileName);
					chkFileName = Path.Combine(folder, baseName + "_" + ext);
					i++;
				}
				else
				{
					//同名がなければ戻る
					return chkFileName;
				}
			}
			DateTime d = System.DateTime.Now; 
			strFileNameOnly = strFileNameOnly + d.ToString("yyyyMMddHHmmss");
			return Path.Combine(folder, strFileNameOnly + ext);
		}
		//ファイル名に使えない文字を置き換え
		private string ValidFileName(string s)
		{
			// A null cell value becomes an empty suffix, and each character that
			// Path.GetInvalidFileNameChars reports is replaced by an underscore.
			if (s == null) return "";
			string rtn = s;
			//'/','\','*','?','<','>','|','"'
			char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
			foreach (char c in invalidFileNameChars)
			{
				rtn = rtn.Replace(c, '_');
			}
			return rtn;
		}

		internal void SetPicFile(string _file)
		{
			fileNameOrg = _file;
			string pathOrg = Path.GetDirectoryName(_file);
			string name = Path.GetFileNameWithoutExtension(_file);
			//次にFilenNameの修正
			name += "_FooNot";
			// For example, C:\a\b.jpg gives C:\a\b_FooNot.jpg in the same folder.
			fileNameNew = Path.Combine(pathOrg, name + Path.GetExtension(_file));

			timeStmp = System.IO.File.GetCreationTime(_file).ToString();

		}
	}
}
