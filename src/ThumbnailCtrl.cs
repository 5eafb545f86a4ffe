/*
 * Keeps an ordered list of captured bitmaps, each with a scaled thumbnail, an editable caption and
 * a time, and shows them as one scrollable column. After every change the entries are redrawn into
 * one tall cached strip. OnPaint copies that strip, shifted by the scroll value, and adds
 * translucent bands for the selected row and the cut row. Mouse moves turn a Y position into an
 * entry index and a zone (image or caption). A mouse-down acts on that result, and the context
 * menu uses it to goto, sort, cut, paste or delete. mSelection and mCutIndex are shared by every
 * edit path and are cleared or shifted whenever entries move.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace ImageGrabberII {
    /// <summary>
    /// This control displays a series of thumbnail images with optional 
    /// captions. User can edit the captions by clicking on the caption
    /// and then typing.
    /// </summary>
    internal class ThumbnailCtrl : UserControl {
        #region Event handlers

        /// <summary>
        /// Raised by AddBitmap, Clear and DeleteSelection; paste and sort only reorder entries, so
        /// they do not raise it.
        /// </summary>
        public event EventHandler CountChanged;

        public delegate void TimeHandler(long Time);

        /// <summary>
        /// Raised with the stored time of the selected entry, from the Goto Frame menu or a
        /// double-click.
        /// </summary>
        public event TimeHandler GotoClicked;

        #endregion

        #region Private members

        private class ThumbInfo : IComparable {
            public Bitmap mBitmap;
            public Bitmap mThumb;
            public string mLabel;
            public long mTime;

            public ThumbInfo(Bitmap bmp, Bitmap tmb, string lbl, long time) {
                mBitmap = bmp;
                mThumb = tmb;
                mLabel = lbl;
                mTime = time;
            }

            /// <summary>
            /// Disposes the bitmap the caller gave to AddBitmap as well as the thumbnail, so
            /// bitmaps returned by Screenshot are disposed once their entry is dropped and
            /// finalized.
            /// </summary>
            ~ThumbInfo() {
                mBitmap.Dispose();
                mThumb.Dispose();
            }

            #region IComparable Members

            /// <summary>
            /// Compares only mTime; ArrayList.Sort is not stable, so entries with equal times
            /// (every two-argument AddBitmap uses 0) may swap places.
            /// </summary>
            public int CompareTo(object obj) {
                ThumbInfo i = (ThumbInfo) obj;

                if (mTime > i.mTime) {
                    return 1;
                } else if (mTime < i.mTime) {
                    return -1;
                } else {
                    return 0;
                }
            }

            #endregion
        }
        private VScrollBar vScrollBar1;
        private int mThumbHeight;

        /// <summary>
        /// Vertical distance from one entry to the next: image height, 15-pixel caption row and the
        /// gap.
        /// </summary>
        private int mThumbStride;

        /// <summary>
        /// Absolute index of the entry under the pointer, or -1; set by UpdateMouseCursor.
        /// </summary>
        private int mOverIndex;
        /// <summary>
        /// Zone under the pointer: 0 caption, 1 image, -1 none; UpdateSelection switches on it.
        /// </summary>
        private int mOverType;
        private TextBox txtEdit;
        /// <summary>
        /// Cached drawing of all entries, stride-spaced from y 0; null when the list is empty.
        /// </summary>
        private Bitmap mThumbs;

        #endregion
        private MenuItem mnuDelete;
        private MenuItem mnuSeparator;
        private MenuItem mnuCut;
        private MenuItem mnuPaste;
        private MenuItem mnuDeleteAll;
        private MenuItem mnuGotoFrame;
        private ContextMenu mnuContext;
        private MenuItem mnuSort;

        #region Protected members

        protected ArrayList mInfo = new ArrayList();
        /// <summary>
        /// True while the caption box is open, which tells HideEditText to write its text back.
        /// </summary>
        protected bool mKeyFocused = false;
        protected int mSelection = -1;
        /// <summary>
        /// Index of the entry marked by Cut and waiting for Paste, or -1.
        /// </summary>
        protected int mCutIndex = -1;

        #endregion

        #region Construction

        public ThumbnailCtrl() : base() {
            // Field initializers have already run, so mGap is 10 here and the 150 default is
            // overwritten: width 200 gives height 150 and stride 150 + 10 + 15 = 175.
            ThumbWidth = 200;
            InitializeComponent();
        }

        #endregion

        #region Properties

        private int mThumbWidth = 150;

        public int ThumbWidth {
            get { return mThumbWidth; }
            set {
                mThumbWidth = value;
                mThumbHeight = (int) (mThumbWidth*0.75f);
                // Stride is only recomputed here, so it follows width changes but not later gap
                // changes.
                mThumbStride = mThumbHeight + mGap + 15;
            }
        }

        // gap between thumbnail entries
        private int mGap = 10;

        public int ThumbHeight {
            get { return mThumbHeight; }
        }

        public int Count {
            get { return mInfo.Count; }
        }

        public Bitmap Screenshot(int index) {
            ThumbInfo i = (ThumbInfo) mInfo[index];
            return i.mBitmap;
        }

        public ArrayList Screenshots {
            get {
                ArrayList res = new ArrayList();
                for (int i = 0; i < mInfo.Count; i++) {
                    ThumbInfo info = (ThumbInfo) mInfo[i];
                    res.Add(info.mBitmap);
                }
                return res;
            }
        }

        public ArrayList Labels {
            get {
                ArrayList res = new ArrayList();
                for (int i = 0; i < mInfo.Count; i++) {
                    ThumbInfo info = (ThumbInfo) mInfo[i];
                    res.Add(info.mLabel);
                }
                return res;
            }
        }

        public string Label(int index) {
            ThumbInfo i = (ThumbInfo) mInfo[index];
            return i.mLabel;
        }

        #endregion

        #region Public methods

        public void AddBitmap(Bitmap bmp, string Label) {
            // Entries added without a time all get 0, which makes them equal under Sort by Time.
            AddBitmap(bmp, Label, 0);
        }

        public void AddBitmap(Bitmap bmp, string Label, long Time) {
            // A null bitmap adds nothing and raises no event.
            if (bmp == null) {
                return;
            }

            // The thumbnail is stretched to the fixed 4:3 size whatever the source aspect ratio.
            Bitmap tmp = new Bitmap(mThumbWidth, mThumbHeight);
            Graphics g = Graphics.FromImage(tmp);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(bmp, new Rectangle(0, 0, mThumbWidth, mThumbHeight));
            g.Dispose();

            ThumbInfo i = new ThumbInfo(bmp, tmp, Label, Time);

            // With no selection the entry is appended; otherwise it goes in front of the selected
            // entry.
            if (mSelection < 0) {
                mInfo.Add(i);
            } else {
                mInfo.Insert(mSelection, i);
                // Inserting before or at the cut item shifts it down one slot, so the index is moved
                // to keep pointing at the same entry; the selection follows the item it was on.
                if (mSelection <= mCutIndex) {
                    mCutIndex++;
                }
                mSelection++;
            }

            UpdateScrollBar();
            UpdateThumbsBitmap();

            OnCountChange();
        }

        public void Clear() {
            mSelection = -1;
            mCutIndex = -1;
            mInfo.Clear();

            UpdateThumbsBitmap();
            UpdateScrollBar();
            OnCountChange();

            // Dropped entries free their bitmaps only in their finalizers, so a collection is
            // requested to let that happen.
            GC.Collect();
        }

        #endregion

        #region Overriden methods

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // The page size in the scroll bar depends on Height.
            UpdateScrollBar();
        }

        /// <summary>
        /// Left empty because OnPaint fills the whole client area itself on an offscreen bitmap.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
            // do nothing
        }

        protected override void OnPaint(PaintEventArgs e) {
            Rectangle ClientRect = ClientRectangle;
            Bitmap tmp = new Bitmap(ClientRect.Width, ClientRectangle.Height);
            Graphics g = Graphics.FromImage(tmp);
            using (Brush back = new SolidBrush(BackColor)) {
                g.FillRectangle(back, ClientRectangle);
            }

            if (mThumbs != null) {
                // Shifting up by Value strides puts entry Value at the top, the same mapping
                // UpdateMouseCursor uses for hit tests.
                g.TranslateTransform(0, -vScrollBar1.Value*mThumbStride);
                g.DrawImageUnscaled(mThumbs, mGap, mGap);

                //overlay
                using (Brush dark = new SolidBrush(Color.FromArgb(100, 0, 0, 0))) {
                    // Each band starts at index*stride and is one stride tall, so it covers the
                    // gap above the entry plus its image and caption. With stride 175, entry 2
                    // gets y 350 to 525 while its image sits at 360 to 510. An index of -1 puts
                    // the band above the first entry.
                    g.FillRectangle(dark, 0, mSelection*mThumbStride, mThumbWidth + 2*mGap, mThumbStride);
                }
                using (Brush light = new SolidBrush(Color.FromArgb(100, 255, 255, 255))) {
                    g.FillRectangle(light, 0, mCutIndex*mThumbStride, mThumbWidth + 2*mGap, mThumbStride);
                }

                g.ResetTransform();
            }

            // The sunken border stops at the scroll bar's left edge.
            Rectangle r = new Rectangle(0, 0, vScrollBar1.Left, Height);
            ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
            g.Dispose();
            e.Graphics.DrawImageUnscaled(tmp, 0, 0);
            tmp.Dispose();
        }

        #endregion

        #region Protected methods

        protected void OnCountChange() {
            if (CountChanged != null) {
                CountChanged(this, EventArgs.Empty);
            }
        }

        protected void OnGotoClicked(long Time) {
            if (GotoClicked != null) {
                GotoClicked(Time);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Menu Index values give the order Goto Frame, Sort by Time, separator, Cut, Paste,
        /// Delete, Delete All.
        /// </summary>
        private void InitializeComponent() {
            this.vScrollBar1 = new VScrollBar();
            this.txtEdit = new TextBox();
            this.mnuContext = new ContextMenu();
            this.mnuGotoFrame = new MenuItem();
            this.mnuSeparator = new MenuItem();
            this.mnuCut = new MenuItem();
            this.mnuPaste = new MenuItem();
            this.mnuDelete = new MenuItem();
            this.mnuDeleteAll = new MenuItem();
            this.mnuSort = new MenuItem();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(176, 0);
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(16, 112);
            this.vScrollBar1.TabIndex = 0;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
            this.vScrollBar1.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.MouseEnter += new EventHandler(vScrollBar1_MouseEnter);
            // 
            // txtEdit
            // 
            this.txtEdit.AcceptsReturn = true;
            this.txtEdit.BorderStyle = BorderStyle.FixedSingle;
            this.txtEdit.Location = new System.Drawing.Point(40, 48);
            this.txtEdit.Multiline = true;
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(120, 16);
            this.txtEdit.TabIndex = 1;
            this.txtEdit.Visible = false;
            this.txtEdit.Leave += new EventHandler(txtEdit_Leave);
            this.txtEdit.KeyDown += new KeyEventHandler(txtEdit_KeyDown);
            // 
            // mnuContext
            // 
            this.mnuContext.MenuItems.AddRange(new MenuItem[] { this.mnuGotoFrame, this.mnuSort, this.mnuSeparator, this.mnuCut, this.mnuPaste, this.mnuDelete, this.mnuDeleteAll });
            // 
            // mnuGotoFrame
            // 
            this.mnuGotoFrame.Index = 0;
            this.mnuGotoFrame.Text = "Goto Frame";
            this.mnuGotoFrame.Click += new EventHandler(this.mnuGotoFrame_Click);
            // 
            // mnuSeparator
            // 
            this.mnuSeparator.Index = 2;
            this.mnuSeparator.Text = "-";
            // 
            // mnuCut
            // 
            this.mnuCut.Index = 3;
            this.mnuCut.Text = "Cut";
            this.mnuCut.Click += new EventHandler(this.mnuCut_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Index = 4;
            this.mnuPaste.Text = "Paste";
            this.mnuPaste.Click += new EventHandler(this.mnuPaste_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Index = 5;
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new EventHandler(this.mnuDelete_Click);
            // 
            // mnuDeleteAll
            // 
            this.mnuDeleteAll.Index = 6;
            this.mnuDeleteAll.Text = "Delete All";
            this.mnuDeleteAll.Click += new EventHandler(this.mnuDeleteAll_Click);
            // 
            // mnuSort
            // 
            this.mnuSort.Index = 1;
            this.mnuSort.Text = "Sort by Time";
            this.mnuSort.Click += new EventHandler(this.mnuSort_Click);
            // 
            // ThumbnailCtrl
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.txtEdit);
            this.Controls.Add(this.vScrollBar1);
            this.Name = "ThumbnailCtrl";
            this.Size = new System.Drawing.Size(192, 112);
            this.MouseDown += new MouseEventHandler(this.ThumbnailCtrl_MouseDown);
            this.MouseMove += new MouseEventHandler(this.ThumbnailCtrl_MouseMove);
            this.MouseDoubleClick += new MouseEventHandler(this.ThumbnailCtrl_MouseDoubleClick);
            this.KeyUp += new KeyEventHandler(this.ThumbnailCtrl_KeyUp);
            this.MouseUp += new MouseEventHandler(this.ThumbnailCtrl_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e) {
            this.Invalidate();
        }

        public void UpdateThumbsBitmap() {
            // The old strip is released first. An empty list leaves mThumbs null, which OnPaint
            // checks before drawing the strip or the overlays.
            if (mThumbs != null) {
                mThumbs.Dispose();
            }
            if (mInfo.Count == 0) {
                mThumbs = null;
                return;
            }

            // Strip height is stride times entry count. Entry i's image is at y i*stride and its
            // caption row directly below; OnPaint adds the gap offset.
            Rectangle r = new Rectangle(0, 0, mThumbWidth, mThumbStride*mInfo.Count);
            mThumbs = new Bitmap(r.Width, r.Height);
            Graphics g = Graphics.FromImage(mThumbs);
            using (Brush back = new SolidBrush(BackColor)) {
                g.FillRectangle(back, r);
            }

            Brush b = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            Rectangle textRect = new Rectangle(0, mThumbHeight, mThumbWidth, 15);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;

            for (int i = 0; i < mInfo.Count; i++) {
                ThumbInfo info = (ThumbInfo) mInfo[i];
                g.DrawImageUnscaled(info.mThumb, 0, mThumbStride*i);
                // Captions use the edit box's font and are trimmed with an ellipsis to the
                // thumbnail width.
                g.DrawString(info.mLabel, txtEdit.Font, b, textRect, format);
                textRect.Offset(0, mThumbStride);
            }
            g.Dispose();
            b.Dispose();
            format.Dispose();

            Invalidate();
        }

        private void HideEditText() {
            if (mKeyFocused) {
                // Writes to mSelection, which UpdateSelection set to the same index just before
                // ShowEditText opened the box.
                ThumbInfo info = (ThumbInfo) mInfo[mSelection];
                info.mLabel = txtEdit.Text;
                UpdateThumbsBitmap();
            }
            txtEdit.Visible = false;
            ActiveControl = null;
            mKeyFocused = false;
        }

        private void ShowEditText() {
            ThumbInfo info = (ThumbInfo) mInfo[mOverIndex];

            txtEdit.Left = mGap;
            txtEdit.Width = mThumbWidth;
            // Converts the absolute index to client coordinates over the caption row: index 3 with
            // Value 1 and stride 175 gives 2*175 + 150 + 10 = 510.
            txtEdit.Top = (mOverIndex - vScrollBar1.Value)*mThumbStride + mThumbHeight + mGap;
            txtEdit.Height = 15;
            txtEdit.Text = info.mLabel;
            txtEdit.SelectAll();
            txtEdit.Visible = true;
            txtEdit.Focus();
            mKeyFocused = true;
        }

        private void UpdateScrollBar() {
            // LargeChange is the number of whole entries that fit. The scroll bar's highest value
            // is Maximum - LargeChange + 1, so with Height 400 and five entries the last page
            // shows entries 3 and 4.
            vScrollBar1.LargeChange = (int) Math.Floor((float) Height/mThumbStride);
            vScrollBar1.Maximum = Math.Max(0, mInfo.Count - 1);
            Invalidate();
        }

        private void UpdateMouseCursor(int Y) {
            // Math.Floor keeps a Y above the first gap negative instead of rounding it toward
            // zero. With stride 175 and Value 0, Y 530 gives entry 2 and an offset of 170.
            int itemNo = (int) Math.Floor((float) (Y - mGap)/mThumbStride);
            mOverIndex = vScrollBar1.Value + itemNo;
            Cursor = Cursors.Default;
            if (mOverIndex >= mInfo.Count || mOverIndex < 0) {
                mOverIndex = -1;
                mOverType = -1;
            } else if ((Y - mGap - itemNo*mThumbStride) > mThumbHeight) {
                mOverType = 0;
                Cursor = Cursors.IBeam;
            } else {
                mOverType = 1;
                Cursor = Cursors.Hand;
            }
        }

        private void ThumbnailCtrl_MouseMove(object sender, MouseEventArgs e) {
            UpdateMouseCursor(e.Y);
        }

        private void ThumbnailCtrl_MouseDown(object sender, MouseEventArgs e) {
            // Any open caption edit is committed under the old selection before the click moves
            // mSelection. The hit test is then recomputed from the click Y, because the pointer
            // may not have moved since the last MouseMove.
            HideEditText();
            UpdateMouseCursor(e.Y);
            UpdateSelection();
        }

        private void txtEdit_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                HideEditText();
                UpdateThumbsBitmap();
            }
        }

        /// <summary>
        /// Clicking a caption selects the entry and opens the edit box; clicking an image only
        /// selects; clicking empty space clears the selection.
        /// </summary>
        private void UpdateSelection() {
            switch (mOverType) {
                case 0:
                    mSelection = mOverIndex;
                    ShowEditText();
                    Invalidate();
                    break;
                case 1:
                    mSelection = mOverIndex;
                    Invalidate();
                    break;
                default:
                    mSelection = -1;
                    Invalidate();
                    break;
            }
        }

        private void vScrollBar1_MouseEnter(object sender, EventArgs e) {
            // Over the child scroll bar this control gets no MouseMove, so the I-beam or hand
            // cursor would otherwise remain.
            Cursor = Cursors.Default;
        }

        private void txtEdit_Leave(object sender, EventArgs e) {
            HideEditText();
        }

        private void ThumbnailCtrl_MouseUp(object sender, MouseEventArgs e) {
            // MouseDown has already set the selection for this click, so the menu opens only over
            // an entry; Paste needs a pending cut.
            if (mSelection != -1 && e.Button == MouseButtons.Right) {
                mnuPaste.Enabled = (mCutIndex != -1);
                this.mnuContext.Show(this, e.Location);
            }
        }

        private void mnuDelete_Click(object sender, EventArgs e) {
            DeleteSelection();
        }

        private void DeleteSelection() {
            mInfo.RemoveAt(mSelection);
            // Cutting entry 4 and deleting entry 1 leaves the cut mark on index 3, the same item.
            if (mCutIndex == mSelection) {
                mCutIndex = -1;
            } else if (mCutIndex != 0 && mCutIndex > mSelection) {
                mCutIndex--;
            }
            mSelection = -1;
            OnCountChange();
            UpdateThumbsBitmap();
            UpdateScrollBar();
        }

        private void mnuCut_Click(object sender, EventArgs e) {
            // Only marks the entry; nothing moves until Paste. Clearing the selection swaps the
            // dark band for the light one.
            mCutIndex = mSelection;
            mSelection = -1;
            Invalidate();
        }

        /// <summary>
        /// The paste target is the entry selected when the menu opened. Cut 1 and select 4: removal
        /// makes the selection 3, so the item lands before the old entry 4. Cut 5 and select 2: it
        /// lands at 2. Selecting the cut entry itself leaves the order unchanged.
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e) {
            // Removing first shifts later indices down by one, so a selection below the cut item
            // moves up with them and the item lands in front of the highlighted row.
            ThumbInfo i = (ThumbInfo) mInfo[mCutIndex];
            mInfo.RemoveAt(mCutIndex);
            if (mCutIndex < mSelection) {
                mSelection--;
            }
            mInfo.Insert(mSelection, i);
            mCutIndex = -1;
            mSelection = -1;
            UpdateThumbsBitmap();
            UpdateScrollBar();
        }

        private void mnuDeleteAll_Click(object sender, EventArgs e) {
            Clear();
        }

        private void ThumbnailCtrl_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                if (mSelection != -1)
                    DeleteSelection();
            }
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e) {
            // The edit box is placed from the old scroll value and would not follow the scroll, so
            // it is closed and committed.
            HideEditText();
        }

        private void mnuGotoFrame_Click(object sender, EventArgs e) {
            ThumbInfo i = (ThumbInfo) mInfo[mSelection];
            OnGotoClicked(i.mTime);
        }

        private void ThumbnailCtrl_MouseDoubleClick(object sender, MouseEventArgs e) {
            // The preceding MouseDown has already set mSelection to the clicked entry, or -1 past
            // the end.
            if (mSelection < 0 || mSelection >= mInfo.Count) {
                return;
            }
            ThumbInfo i = (ThumbInfo) mInfo[mSelection];
            OnGotoClicked(i.mTime);
        }

        private void mnuSort_Click(object sender, EventArgs e) {
            // A pending caption edit is saved before sorting, because sorting makes both indices
            // point at different entries, so both are cleared.
            HideEditText();
            mSelection = -1;
            mCutIndex = -1;
            mInfo.Sort();
            UpdateThumbsBitmap();
            UpdateScrollBar();
        }

        #endregion
    }
}
