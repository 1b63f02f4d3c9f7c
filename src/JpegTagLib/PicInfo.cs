/*
 * Wraps one image file and a dictionary of its string tags keyed by TagName. ReadStrTag replaces
 * the dictionary with what PicInfoLib reads, and ClearTagBuff resets it to a fixed set of empty
 * keys. Callers then read or set entries, and WriteStrTag hands the dictionary back to PicInfoLib
 * to write.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace JpegTagLib
{
  class PicInfo
  {
    private FileInfo fInfo;
    private Dictionary<TagName, string> tagStringDic = new Dictionary<TagName, string>();
    public Dictionary<TagName, string> TagStringDic
    {
        get { return tagStringDic; }
        set { tagStringDic = value; }
    }

    public PicInfo(FileInfo _filInf)
    {
      this.fInfo = _filInf;
    }
    public PicInfo(string _filName)
    {
      this.fInfo = new FileInfo(_filName);
    }
    internal void ReadStrTag()
    {
      PicInfoLib rdr = new PicInfoLib(this.fInfo);
      this.tagStringDic = rdr.GetTagS();
    }

    /// <summary>
    /// A missing key throws KeyNotFoundException, while a key present with a null value returns
    /// "nothing".
    /// </summary>
    internal string GetTag(TagName tagName)
    {
      string tmp = tagStringDic[tagName];
      if (tmp == null)
      {
        tmp = "nothing";
      }
      return tmp;
    }

    /// <summary>
    /// Leaves the eight keys set to null, so GetTag on any of them returns "nothing" instead of
    /// throwing.
    /// </summary>
    internal void ClearTagBuff()
    {
      this.tagStringDic.Clear();
      this.tagStringDic[JpegTagLib.TagName.artist] = null;
      this.tagStringDic[JpegTagLib.TagName.comment] = null;
      this.tagStringDic[JpegTagLib.TagName.genre] = null;
      this.tagStringDic[JpegTagLib.TagName.orgDate] = null;
      this.tagStringDic[JpegTagLib.TagName.orientation] = null;
      this.tagStringDic[JpegTagLib.TagName.title] = null;
      this.tagStringDic[JpegTagLib.TagName.caption] = null;
      this.tagStringDic[JpegTagLib.TagName.MStag] = null;

    }

    internal void SetTag(TagName tagName, string _str){
      this.tagStringDic[tagName] = _str;
    }

    internal void WriteStrTag(){
      PicInfoLib writePic = new PicInfoLib(this.fInfo);
      writePic.WriteTag(this.tagStringDic);
    }
    /// <summary>
    /// Overwrites comment, genre and title from the row's colComme, colGenr and colTitle cells
    /// before writing; an empty cell stores null.
    /// </summary>
    internal void WriteStrTag(DataGridViewRow row){
      PicInfoLib writePic = new PicInfoLib(this.fInfo);
      this.tagStringDic[TagName.comment] = (string)row.Cells["colComme"].Value;
      this.tagStringDic[TagName.genre] = (string)row.Cells["colGenr"].Value;
      this.tagStringDic[TagName.title] = (string)row.Cells["colTitle"].Value;
      
      // The write goes to the name in fInfo.FileNameNew.
      writePic.WriteTag(this.tagStringDic , this.fInfo.FileNameNew);
    }
  }

  
}
