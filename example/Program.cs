using System;
using System.Windows.Forms;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// Hosts one CustomBar on a form; args: minimum, maximum, value.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            CustomBar.CustomBar bar = new CustomBar.CustomBar();
            bar.Dock = DockStyle.Top; // resizing the window resizes the bar
            form.Controls.Add(bar);
            if (args.Length > 0)
                bar.Minimum = float.Parse(args[0]);
            if (args.Length > 1)
                bar.Maximum = float.Parse(args[1]);
            if (args.Length > 2)
                bar.Value = float.Parse(args[2]);
            Application.Run(form);
        }
    }
}
