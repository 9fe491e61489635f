/*
 * Runs Form1 on its own STA thread and lets a test act on it through reflection: controls are
 * fetched by field name, a button's tab page is shown before the button is clicked, and a 100 ms
 * timer on the form's thread closes every other open form. The timer either answers such a form
 * with a queued file name or records its texts in Messages. Run clears the form's output file
 * first, so Sent returns only the bytes written during the body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication3.Tests
{
    /// <summary>
    /// Drives Form1 as a user would, on a thread of its own: controls by their names, clicks
    /// after selecting the button's page, and message boxes closed and recorded.
    /// </summary>
    public sealed class Ui
    {
        public Form1 Form;
        /// <summary>
        /// Holds one entry per closed dialog: its Text, then its non-null private string fields,
        /// joined by spaces.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Names the next file dialogs take; with none left a dialog is cancelled.
        /// </summary>
        public readonly Queue<string> Files = new Queue<string>();

        /// <summary>
        /// Exceptions from the body are caught on the UI thread and rethrown here with the same
        /// message, so the test fails on its own thread.
        /// </summary>
        public static void Run(string port, Action<Ui> body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var ui = new Ui();
                try
                {
                    ui.Form = new Form1();
                    ui.Form.Show();
                    Application.DoEvents();
                    if (port != null)
                        ui.Get<ComboBox>("ComboBox1").Text = port;
                    // Discards output left by earlier runs.
                    ui.Sent();
                    // A modal message box keeps pumping messages, so this timer still ticks and
                    // can close it.
                    var closer = new System.Windows.Forms.Timer { Interval = 100 };
                    closer.Tick += (s, e) => ui.CloseDialogs();
                    closer.Start();
                    body(ui);
                    closer.Stop();
                    ui.Form.Close();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        void CloseDialogs()
        {
            // Copied to a list first because closing a form removes it from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is Form1)
                    continue;
                // A form with an editable combo box is answered as a file dialog only while names
                // remain queued; otherwise it is recorded and closed.
                ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name != null && Files.Count > 0)
                {
                    name.Text = Files.Dequeue();
                    f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    continue;
                }
                Messages.Add(string.Join(" ", Texts(f)));
                f.Close();
            }
        }

        static IEnumerable<string> Texts(Control c)
        {
            yield return c.Text;
            foreach (FieldInfo fi in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(string) && fi.GetValue(c) is string s)
                    yield return s;
        }

        /// <summary>
        /// The bytes sent to FILE since the last call.
        /// </summary>
        public byte[] Sent()
        {
            string path = Get<string>("sOutFileName");
            byte[] data = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
            // Because the file is deleted after reading, a second call in a row returns an empty
            // array.
            File.Delete(path);
            return data;
        }

        public static byte[] Hex(string hex)
        {
            // For example, "40 06 01" gives 0x40, 0x06 and 0x01.
            return hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        /// <summary>
        /// A picture file, black on the left half of each row and white on the right.
        /// </summary>
        public static string Picture(int width, int height)
        {
            string path = Path.Combine(Path.GetTempPath(), "picture" + width + "x" + height + ".bmp");
            using (var bmp = new System.Drawing.Bitmap(width, height))
            {
                // Uses integer division: for width 5, columns 0 and 1 are black and 2 to 4 are
                // white.
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        bmp.SetPixel(x, y, x < width / 2 ? System.Drawing.Color.Black : System.Drawing.Color.White);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return path;
        }

        public T Get<T>(string name)
        {
            // A wrong name gives a null field and a NullReferenceException; a wrong T gives an
            // InvalidCastException.
            FieldInfo fi = typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)fi.GetValue(Form);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Select(string control)
        {
            Control c = Get<Control>(control);
            // A control outside any TabPage leaves the selected tab unchanged.
            while (c != null && !(c is TabPage))
                c = c.Parent;
            if (c != null)
                Get<TabControl>("tabControl1").SelectedTab = (TabPage)c;
            Application.DoEvents();
        }

        public void Click(string button)
        {
            // PerformClick does nothing unless the button can be selected, and that needs its page
            // shown.
            Select(button);
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Model(string radio)
        {
            Select(radio);
            Get<RadioButton>(radio).Checked = true;
        }
    }
}
