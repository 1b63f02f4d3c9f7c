/*
 * Holds the editor's settings as flat public fields: window sizes, the write folder, genre list
 * and footnote style. GetFootNote builds a Footnote from these fields, and SetFootNote copies a
 * Footnote back into them. SetDeflt gives a starting set when nothing else is loaded. The footnote
 * color is kept twice, as a Color and as a string, and the string is the one GetFootNote reads.
 */
using JpegTagLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JpegTagEditor
{
    public class InitSet
    {
        public int HeightRow;
        public int SshowInterval;
        public int MainFwidth;
        public int MainFheigh;
        public string WriteFolder;
        public jpgTag FilePls;
        public List<string> GenrItem = new List<string>();

        public bool FnIsPrint;
        public string FntName;
        public float FntSize;
        public fnVlocation FnVloc;
        public fnHlocation FnHloc;
        public YMDTime FnData;
        public jpgTag FnString;
        public string FnOtherStr;
        public int FnTrpen;
        public Color FnColor;
        public string colorName;
        public string DateSep0;
        public string DateSep1;

        public InitSet()
        {
        }

        /// <summary>
        /// Each call builds a new Footnote and a new Font from FntName and FntSize, so callers get
        /// separate objects.
        /// </summary>
        internal Footnote GetFootNote()
        {
            Footnote ftntmp = new Footnote();
            ftntmp.FnFont = new Font(this.FntName, this.FntSize);
            ftntmp.FnVloc = this.FnVloc;
            ftntmp.FnHloc = this.FnHloc;
            ftntmp.FnDate = this.FnData;
            ftntmp.FnStr = this.FnString;
            ftntmp.FnOtherStr = this.FnOtherStr;
            ftntmp.FnTransparency = this.FnTrpen;
            //色名から色を得る
            ColorConverter cl = new ColorConverter();
            // The color comes from colorName, not FnColor, and FnColor is overwritten with the
            // parsed value; a name ColorConverter cannot parse makes it throw here.
            FnColor = (Color)cl.ConvertFromString(this.colorName);
            ftntmp.FnColor = this.FnColor;

            // Only the first two slots of the Footnote's DtSeparat are filled, from DateSep0 and
            // DateSep1.
            ftntmp.DtSeparat[0] = this.DateSep0;
            ftntmp.DtSeparat[1] = this.DateSep1;
            return ftntmp;
        }

        /// <summary>
        /// Reverse of GetFootNote: the font is flattened to its name and size, and the other
        /// footnote fields are copied one to one.
        /// </summary>
        internal void SetFootNote(Footnote _fn)
        {
            this.FntName = _fn.FnFont.Name;
            this.FntSize = _fn.FnFont.Size;
            this.FnVloc = _fn.FnVloc;
            this.FnHloc = _fn.FnHloc;
            this.FnData = _fn.FnDate;
            this.FnString = _fn.FnStr;
            this.FnOtherStr = _fn.FnOtherStr;
            this.FnTrpen = _fn.FnTransparency;
            // The color is kept in a form that GetFootNote's ColorConverter reads back into FnColor.
            this.colorName = ColorTranslator.ToHtml(_fn.FnColor);
            this.FnColor = _fn.FnColor;
            this.DateSep0 = _fn.DtSeparat[0];
            this.DateSep1 = _fn.DtSeparat[1];
        }

        /// <summary>
        /// Appends to GenrItem without clearing it, so earlier items stay; an item that is not a
        /// string makes the cast throw.
        /// </summary>
        internal void SetGenr(DataGridViewComboBoxCell.ObjectCollection genrItems)
        {
            foreach (object obj_itm in genrItems)
            {
                this.GenrItem.Add((string)obj_itm);
            }
        }

        /// <summary>
        /// Fills every field with a fixed default; GenrItem is appended to, not replaced.
        /// </summary>
        internal void SetDeflt()
        {
            HeightRow = 30;
            SshowInterval = 1000;
            MainFheigh = 602;
            MainFwidth = 778;
            WriteFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            FilePls = jpgTag.NC;
            GenrItem.Add("旅行");
            GenrItem.Add("学校行事");
            GenrItem.Add("その他");

            FnIsPrint = true;
            FntName = "ＭＳ Ｐゴシック";
            FntSize = 60;
            FnVloc = fnVlocation.Bottom;
            FnHloc = fnHlocation.Right;
            FnData = YMDTime.Time;
            FnString = jpgTag.Other;
            FnOtherStr = "脚注文字列";
            FnTrpen = 100;
            FnColor = Color.White;
            // For Color.White, Name gives a named color that GetFootNote's ColorConverter reads
            // back to the same color.
            this.colorName = FnColor.Name;
            DateSep0 = "(";
            DateSep1 = ")";
        }
    }
}
