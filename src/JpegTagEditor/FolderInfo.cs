/*
 * Keeps one shared instance holding a write folder and a jpgTag value, and checks whether the
 * folder's drive has room for a given size.
 */
using JpegTagLib;
using System.IO;

namespace JpegTagEditor
{
    public class FolderInfo
    {
        private string writeFolder = "";
        public string WriteFolder
        {
            get { return writeFolder; }
            set { writeFolder = value; }
        }
        private jpgTag filePlsName = jpgTag.NC;
        public jpgTag FilePlsName
        {
            get { return filePlsName; }
            set { filePlsName = value; }
        }

        private FolderInfo() { }
        public static FolderInfo GetFolderInfo(){
            return fiInst;
        }

        /// <summary>
        /// Created once; GetFolderInfo returns this same object, so all callers share these
        /// settings.
        /// </summary>
        private static FolderInfo fiInst = new FolderInfo();

        /// <summary>
        /// True only when free bytes on WriteFolder's root drive exceed _siz; equal space returns
        /// false.
        /// </summary>
        internal bool ChekSpace(long _siz)
        {
            string drv = Path.GetPathRoot(writeFolder);
            DriveInfo dinfo = new DriveInfo(drv);
            if (dinfo.AvailableFreeSpace > _siz) return true;
            return false;
        }
    }
}
