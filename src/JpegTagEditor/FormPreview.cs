/*
 * Shows JPEG previews through a Preview object in one of two modes chosen by the footnote flag.
 * With the flag off it steps through the selected grid rows, with a counter in the status bar.
 * With it on it shows one image with a footnote and offers to overwrite it. The rows, image and
 * footnote are handed to PrvFormPrv by the constructors, and Load decides which buttons appear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JpegTagLib;

namespace JpegTagEditor
{
    public partial class FormPreview : Form
    {
        private int rowsCount = 0; //選択された数を記憶
        private int crntRow = 0;   //ｶﾚﾝﾄ表示行
        private Preview prView;
        bool thereFootNote = false;

        private Bitmap rotateImg;
        private DataGridViewRow crntRowData;
        private Footnote tmpFootNote;

        /// <summary>
        /// Row-browsing mode: only the row count is kept here, and the rows themselves go to
        /// PrvFormPrv.
        /// </summary>
        public FormPreview(DataGridViewSelectedRowCollection _sRows, Footnote _fn, bool _flgFN)
        {
            InitializeComponent();
            rowsCount = _sRows.Count;
            crntRow = 0;
            thereFootNote = _flgFN;
            prView = new PrvFormPrv(picBoxPrv, _fn, _sRows);
        }
        /// <summary>
        /// Single-image mode: draws on a copy of the confirm box's image, which this form owns; the
        /// designer's Dispose releases it through rotateImg.
        /// </summary>
        public FormPreview(PictureBox picBoxConfrm, Footnote _fn, DataGridViewRow crntR, bool _flgFN)
        {
            InitializeComponent();
            thereFootNote = _flgFN;

            Bitmap bmp2 = new Bitmap(picBoxConfrm.Image);
            this.rotateImg = bmp2;
            this.crntRowData = crntR;
            this.tmpFootNote = _fn;
            this.prView = new PrvFormPrv(picBoxPrv, bmp2, _fn, crntR);
        }
        /// <summary>
        /// Draws the stored row and bitmap before writing them, then closes the form.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            this.prView.Draw(this.crntRowData, this.rotateImg);
            this.prView.Write(this.crntRowData, this.rotateImg);
            this.Close();
        }

        private void FormPreview_Load(object sender, EventArgs e)
        {
            if (this.thereFootNote)
            {
                btnCan.Visible = true;
                btnWrite.Visible = true;
                this.prView.Draw();
            }
            else
            {
                // Next is hidden when only one row is selected, since stepping would redraw the
                // same image.
                if (this.rowsCount == 1) this.btnNext.Visible = false;
                else this.btnNext.Visible = true;
                /* Previewを表示 */
                int _orderNo = this.prView.Draw(0);
                this.tssLabel.Text = _orderNo.ToString() + "/" + this.rowsCount.ToString();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.crntRow++;
            // Wraps back to the first row; with 3 rows, index 2 advances to 3, which resets to 0.
            if (this.crntRow >= this.rowsCount) this.crntRow = 0;
            int _orderNo = this.prView.Draw(this.crntRow);
            this.tssLabel.Text = _orderNo.ToString() + "/" + this.rowsCount.ToString();
        }

        private void btnCan_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
