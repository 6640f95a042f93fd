/*
 * Opens one window holding a SystemColorComboBox above a Label; each selection change shows the
 * chosen colour's name on the label, paints the label's background in that colour, and prints the
 * name with its ARGB value to the console.
 */
using System;
using System.Windows.Forms;
using ColorComboBox;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "SystemColorComboBox";
            SystemColorComboBox comboBox = new SystemColorComboBox();
            comboBox.SetBounds(10, 10, 200, 24);
            Label label = new Label();
            label.SetBounds(10, 50, 200, 24);
            comboBox.SelectedIndexChanged += delegate
            {
                label.Text = comboBox.SelectColorName;
                label.BackColor = comboBox.SelectColor;
                // X8 pads to eight uppercase hex digits, alpha byte first, so Red prints as
                // FFFF0000.
                Console.WriteLine(comboBox.SelectColorName + " " + comboBox.SelectColor.ToArgb().ToString("X8"));
            };
            form.Controls.Add(comboBox);
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
