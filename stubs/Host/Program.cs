// Stand-in for Internet Explorer, which can't run here: a window with an address box and the bar docked at
// the left. It hands the bar its browser (the SHDocVw stand-in), shows it, and navigates when Enter is pressed.
// Usage: mono Host.exe [start URL]
using System;
using System.Windows.Forms;
using SHDocVw;

namespace Host
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            WebBrowserClass browser = new WebBrowserClass();
            Form window = new Form();
            window.Text = "AlneLor host";
            window.Size = new System.Drawing.Size(640, 420);
            TextBox address = new TextBox();
            address.Dock = DockStyle.Top;
            Label page = new Label();
            page.Dock = DockStyle.Fill;
            AlneLor.AlneLor band = new AlneLor.AlneLor();
            band.Explorer = browser;
            band.Dock = DockStyle.Left;
            window.Controls.Add(page);
            window.Controls.Add(band);
            window.Controls.Add(address);
            browser.DocumentComplete += delegate (object pDisp, ref object URL)
            {
                address.Text = browser.LocationURL;
                page.Text = "Page: " + browser.LocationURL;
            };
            address.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    object nothing = null;
                    browser.Navigate(address.Text, ref nothing, ref nothing, ref nothing, ref nothing);
                }
            };
            if (args.Length > 0)
            {
                object nothing = null;
                browser.Navigate(args[0], ref nothing, ref nothing, ref nothing, ref nothing);
            }
            Application.Run(window);
        }
    }
}
