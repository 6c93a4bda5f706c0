/*
 * Shows one record as a row: a fixed-width title label, a read-only multiline description box, and
 * a panel of delete, edit, up and down buttons laid out in Block.Designer.cs. Each button hands
 * the block itself to the parent through an event, with OnPositionChange carrying -1 for up and +1
 * for down, so the subscriber does the moving, editing and removing. Constructing with text, or
 * setting Title or Description, recomputes the height from the description's line count. ID,
 * ID_Catalog, Index and IsUpdated are carried for the caller, and none of them is displayed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorvaDor.Worker
{
    public partial class Block : UserControl
    {
        /*--------------------------------------------------------------------*/

        private bool _IsTitle;

        private string _Title;

        private string _Description;

        private int _Index;

        private int _Catalog;

        private int _ID;

        private bool _isUpdated;

        /// <summary>
        /// Title height recorded on the first calculateSize call, 25 with the designer layout; it
        /// is the lower bound for the block's height.
        /// </summary>
        private int _TitleHeight;

        /*--------------------------------------------------------------------*/

        public event deleteHandle OnDelete;

        public event updateHandle OnUpdate;

        public event positionChangeHandle OnPositionChange;

        /*--------------------------------------------------------------------*/

        /// <summary>
        /// Constructor del Objeto
        /// </summary>
        public Block()
        {
            // Keeps the designer's placeholder texts and 25-pixel height; the fields stay at their
            // defaults until properties are set.
            InitializeComponent();
        }

        public Block(bool isTitle, string title, string description)
        {
            InitializeComponent();

            _IsTitle = isTitle;
            _Title = title;
            _Description = description;

            lTitle.Text = title;
            tDescription.Text = description;

            calculateSize();
        }

        /// <summary>
        /// ID and catalog are kept only as data for handlers. Index stays 0 here, unlike in the
        /// overload below.
        /// </summary>
        public Block(int id, int catalog, string title, string description)
        {
            InitializeComponent();

            _ID = id;
            _Catalog = catalog;
            _Title = title;
            _Description = description;

            lTitle.Text = title;
            tDescription.Text = description;

            calculateSize();
        }

        public Block(int id, int catalog, string title, string description, int index)
        {
            InitializeComponent();

            _ID = id;
            _Catalog = catalog;
            _Title = title;
            _Index = index;
            _Description = description;

            lTitle.Text = title;
            tDescription.Text = description;

            calculateSize();
        }

        private void calculateSize()
        {
            // The title stretches with the block, so its first height, as designed, is the least one.
            if (_TitleHeight == 0) _TitleHeight = lTitle.Height;
            // Allows 16 pixels per description line, but never less than the title height. For
            // example, 3 lines give 48, while 1 line gives 16, so the title's 25 is used.
            this.Height = (tDescription.Lines.Length * 16) > _TitleHeight ? tDescription.Lines.Length * 16 : _TitleHeight;
        }

        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
                // Rewrites the label from the stored title without resizing; the index itself is
                // not displayed.
                lTitle.Text = _Title;
            }
        }

        public int ID_Catalog
        {
            get
            {
                return _Catalog;
            }
            set
            {
                _Catalog = value;
            }
        }

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
                lTitle.Text = _Title;
                calculateSize();
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                tDescription.Text = _Description;
                calculateSize();
            }
        }

        public void setReadOnly(bool readOnly)
        {
            // Hiding the panel hides all four buttons, so none of the events below can be raised
            // from the UI.
            panel1.Visible = !readOnly;
        }

        /// <summary>
        /// Only stored; no code in this control sets or reads it.
        /// </summary>
        public bool IsUpdated
        {
            get
            {
                return _isUpdated;
            }
            set
            {
                _isUpdated = value;
            }
        }

        /// <summary>
        /// The events are invoked without a null check, so a handler must be attached before the
        /// buttons are used. With no handler attached, the click throws NullReferenceException.
        /// </summary>
        private void bDel_Click(object sender, EventArgs e)
        {
            OnDelete(this);
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            OnUpdate(this);
        }

        private void bUp_Click(object sender, EventArgs e)
        {
            // The -1 asks the parent to move this block one place up, and bDown_Click sends +1 for
            // down. The block does not change its own Index.
            OnPositionChange(this, -1);
        }

        private void bDown_Click(object sender, EventArgs e)
        {
            OnPositionChange(this, 1);
        }

        public delegate void deleteHandle(Block block);

        public delegate void updateHandle(Block block);

        /// <summary>
        /// pos is the direction of the move, -1 or +1, as sent by the up and down buttons.
        /// </summary>
        public delegate void positionChangeHandle(Block block, int pos);
    }
}
