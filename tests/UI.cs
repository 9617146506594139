using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests open windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALSADEX.Tests
{
    /// <summary>
    /// Joins the library's controls to a form the way a program does, and reads back what they show.
    /// </summary>
    internal static class UI
    {
        private static readonly ResourceManager Images = new ResourceManager("TALSADEX.Properties.Resources", typeof(ELREVAN_Lable).Assembly);

        /// <summary>
        /// Shows the controls on a form whose first control, a text box, holds the focus, with
        /// the UI thread's synchronisation context that a WinForms program has.
        /// </summary>
        public static Form Host(params Control[] controls)
        {
            return Host(new Form(), controls);
        }

        public static Form Host(Form form, Control[] controls)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form.ClientSize = new Size(700, 400);
            TextBox focusSink = new TextBox();
            focusSink.Location = new Point(600, 370);
            form.Controls.Add(focusSink);
            form.Controls.AddRange(controls);
            form.Show();
            focusSink.Focus();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Calls a protected On... method, as the window system does for mouse and focus changes.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            MethodInfo on = control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null);
            on.Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public static Color Colour(string image)
        {
            return ((Bitmap)Images.GetObject(image)).GetPixel(0, 0);
        }

        /// <summary>
        /// Every placeholder image is one flat colour of its own, so a pixel and the size tell which.
        /// </summary>
        public static bool Shows(Image shown, string image)
        {
            Bitmap expected = (Bitmap)Images.GetObject(image);
            return shown != null && shown.Size == expected.Size && ((Bitmap)shown).GetPixel(0, 0) == expected.GetPixel(0, 0);
        }

        public static Bitmap Snapshot(Control control)
        {
            Bitmap shot = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(shot, new Rectangle(0, 0, control.Width, control.Height));
            return shot;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the act once a form of type T is showing, from the UI thread's own message loop.
        /// </summary>
        public static System.Windows.Forms.Timer WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Sets a control's own Enabled property, which hides Control.Enabled.
        /// </summary>
        public static void SetOwnEnabled(Control control, bool value)
        {
            control.GetType().GetProperty("Enabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).SetValue(control, value, null);
        }
    }
}
