/*
 * Checks SystemColorComboBox with xUnit facts: its item list and styles, how it owner-draws an
 * item into a bitmap, what it reports for the selected name and colour, and that it joins a
 * container and is disposed with it. DrawingBox reaches the protected OnDrawItem by drawing into a
 * white 100x20 bitmap. Ink then counts non-white pixels, so the name text can be detected without
 * comparing exact glyphs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ColorComboBox.Tests
{
    public class SystemColorComboBoxTests
    {
        class DrawingBox : SystemColorComboBox
        {
            /// <summary>
            /// Renders one item the way the control would, using the control's own Font and 100x20
            /// bounds; clearing to white first means any non-white pixel afterwards was drawn by
            /// OnDrawItem.
            /// </summary>
            public Bitmap Draw(int index, DrawItemState state = DrawItemState.None)
            {
                Bitmap bitmap = new Bitmap(100, 20);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    OnDrawItem(new DrawItemEventArgs(g, Font, new Rectangle(0, 0, 100, 20), index, state));
                }
                return bitmap;
            }
        }

        /// <summary>
        /// Counts non-white pixels in every column from fromX to the right edge; comparing ToArgb
        /// values avoids Color equality treating a named colour and the same ARGB value as
        /// different.
        /// </summary>
        static int Ink(Bitmap bitmap, int fromX)
        {
            int count = 0;
            for (int x = fromX; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) count++;
            return count;
        }

        [Fact]
        public void ListsEveryKnownColorInEnumOrder()
        {
            SystemColorComboBox box = new SystemColorComboBox();
            Assert.Equal(DrawMode.OwnerDrawFixed, box.DrawMode);
            Assert.Equal(ComboBoxStyle.DropDownList, box.DropDownStyle);
            // Items are the KnownColor names as strings, in exactly the order Enum.GetNames
            // returns them.
            Assert.Equal(Enum.GetNames(typeof(KnownColor)), box.Items.Cast<string>());
        }

        [Fact]
        public void DrawsFramedSwatchAndNameInsideShrunkBoundsAndNothingForMinusOne()
        {
            DrawingBox box = new DrawingBox();
            Bitmap bitmap = box.Draw(box.Items.IndexOf("Red"));
            // Bounds 100x20 shrink to (2,2,96,16): the 50-wide swatch is framed from x 2 to 52.
            Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(2, 10).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(25, 10).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(52, 10).ToArgb());
            // Starting at x 54, past the frame's right edge at 52, any ink can only come from the
            // drawn name.
            Assert.NotEqual(0, Ink(bitmap, 54));
            // Index -1 means no item, so the bitmap must stay entirely white.
            Assert.Equal(0, Ink(box.Draw(-1), 0));
            // A selected item is marked with the highlight colour around the swatch.
            Assert.Equal(SystemColors.Highlight.ToArgb(), box.Draw(0, DrawItemState.Selected).GetPixel(75, 1).ToArgb());
        }

        [Fact]
        public void ReportsSelectedNameAndColor()
        {
            SystemColorComboBox box = new SystemColorComboBox();
            // With nothing selected, the name is empty and the colour is not a known colour.
            Assert.Equal("", box.SelectColorName);
            Assert.False(box.SelectColor.IsKnownColor);
            box.SelectedItem = "Red";
            Assert.Equal("Red", box.SelectColorName);
            // The literal exceeds int.MaxValue, so unchecked is needed to reinterpret it as the
            // negative int that ToArgb returns for opaque red.
            Assert.Equal(unchecked((int)0xFFFF0000), box.SelectColor.ToArgb());
        }

        [Fact]
        public void JoinsAndIsDisposedWithContainer()
        {
            Container container = new Container();
            // The IContainer constructor adds the box to the container, so disposing the container
            // disposes the box too.
            SystemColorComboBox box = new SystemColorComboBox(container);
            Assert.Contains(box, container.Components.Cast<IComponent>());
            container.Dispose();
            Assert.True(box.IsDisposed);
        }
    }
}
