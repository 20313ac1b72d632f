/*
 * Builds the main window: a domain text box, a combo box for the stored path and three buttons in
 * a flow panel. Each button reads its control's text at click time and passes it to Helper or
 * XmlWrite, while the combo box is filled once, at construction, from XmlRead.
 */
using System.Windows.Forms;

namespace _0402TestProje
{
    // The main window: a domain for the hosts file and Apache's virtual hosts, and the stored path.
    class Form1 : Form
    {
        internal TextBox textBox1 = new TextBox { Width = 200 };
        internal ComboBox comboBox2 = new ComboBox { Width = 200 };
        internal Button button1 = new Button { Text = "Add to hosts", AutoSize = true };
        internal Button button2 = new Button { Text = "Open folder", AutoSize = true };
        internal Button button3 = new Button { Text = "Change path", AutoSize = true };

        public Form1()
        {
            Text = "0402TestProje";
            button1.Click += (sender, e) => Helper.ModifyHostsFile("127.0.0.1 " + textBox1.Text);
            button2.Click += (sender, e) => Helper.virtual_host_selected_folder(textBox1.Text);
            button3.Click += (sender, e) => new XmlWrite().Metod(comboBox2.Text);
            // Metod has to run before pathxml is read, because it is what fills the field.
            XmlRead xmlRead = new XmlRead();
            xmlRead.Metod();
            comboBox2.Text = xmlRead.pathxml;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { textBox1, button1, button2, comboBox2, button3 });
            Controls.Add(panel);
        }
    }
}
