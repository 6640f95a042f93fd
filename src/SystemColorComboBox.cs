/*
 * Fills a drop-down with the name of every KnownColor value and draws each entry as a colored
 * swatch followed by its name. Because items are plain name strings, the selection properties turn
 * the current text back into a Color with Color.FromName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ColorComboBox
{
    public class SystemColorComboBox : ComboBox
    {
        private System.ComponentModel.IContainer components = null;

        public SystemColorComboBox()
        {
            InitializeComponent();
            //初始化Items
            InitItems();
        }

        public SystemColorComboBox(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets it dispose this control along with its other
            // components.
            container.Add(this);

            InitializeComponent();
            //初始化Items
            InitItems();
        }

        /// <summary>
        /// 初始化Items
        /// </summary>
        void InitItems()
        {
            // Owner drawing with fixed height is what makes OnDrawItem run for each entry;
            // DropDownList restricts Text to one of the listed names.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            //首先,清空已有内容
            Items.Clear();
            Array arrSysColors = Enum.GetValues(typeof(System.Drawing.KnownColor));
            foreach (KnownColor nColor in arrSysColors)
            {
                this.Items.Add(nColor.ToString());
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so nothing is painted.
            if (e.Index >= 0)
            {
                e.DrawBackground();
                //获取颜色名称或索引
                string colorName = Items[e.Index].ToString();
                //创建画刷
                SolidBrush sBrush = new SolidBrush(Color.FromName(colorName));
                //创建字体
                Font sFont = new Font("宋体", 10);
                //实际绘制区域
                Rectangle outerRect = e.Bounds;
                // Shrinks the item by 2 pixels per side, e.g. bounds of 100x20 at (0,0) become
                // 96x16 at (2,2).
                outerRect.Inflate(-2, -2);
                //颜色绘制区域
                Rectangle innerRect = new Rectangle(outerRect.Location, new Size(50, outerRect.Height));
                e.Graphics.FillRectangle(sBrush, innerRect);
                e.Graphics.DrawRectangle(Pens.Black, innerRect);
                // Text starts right after the 50-pixel swatch.
                e.Graphics.DrawString(colorName, sFont, Brushes.Black,
                    outerRect.X + innerRect.Width, outerRect.Y);
                e.DrawFocusRectangle();
                // Brush and font are created on every draw call, so they are released here.
                sBrush.Dispose();
                sFont.Dispose();
            }
        }

        public string SelectColorName
        {
            get
            {
                return this.Text;
            }
        }

        public Color SelectColor
        {
            get
            {
                return Color.FromName(this.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ClientSize = new System.Drawing.Size(800, 450);
        }

        #endregion
    }
}
