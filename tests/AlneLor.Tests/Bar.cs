using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SHDocVw;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlneLor.Tests
{
    // The bar as the host window joins it: in a shown Form, with the browser stand-in handed in as Explorer.
    public class Bar : IDisposable
    {
        public const string LoginServer = "http://localhost/login/";
        static int users = 0;
        static BlockingCollection<Action> ui = new BlockingCollection<Action>();

        public WebBrowserClass Browser = new WebBrowserClass();
        public AlneLor Band = new AlneLor();
        public Form Window = new Form();

        static Bar()
        {
            Server.Server.Start();
            Thread thread = new Thread(delegate ()
            {
                foreach (Action action in ui.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        // Runs a test on the one thread that all bars live on, as in the host
        public static void OnUiThread(Action test)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            ui.Add(delegate ()
            {
                try { test(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            done.WaitOne();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        public Bar(string url, bool keep_login_file = false)
        {
            if (!keep_login_file)
            {
                System.IO.File.Delete(Environment.SystemDirectory + "\\alnelor_info.res");
            }
            Navigate(url);
            Band.Explorer = Browser;
            Band.Dock = DockStyle.Fill;
            Window.Controls.Add(Band);
            Window.Show();
            Pump(0.5);
        }

        // A name that no account has yet
        public static string NewName()
        {
            return "user" + Interlocked.Increment(ref users) + DateTime.Now.Ticks % 10000;
        }

        // A new account on the stand-in server; its name, with the password "pw" + name
        public static string NewUser()
        {
            clsUser user = new clsUser();
            user.username = NewName();
            user.password = "pw" + user.username;
            user.loginserver = LoginServer;
            user.lang = "EN";
            user.birthdate = "2000-01-01";
            user.gender = "F";
            Assert.StartsWith("T~", user.createUser());
            return user.username;
        }

        // A user logged in on the site without a bar
        public static clsUser LoggedIn(string username, string site)
        {
            clsUser user = new clsUser();
            user.username = username;
            user.password = "pw" + username;
            user.loginserver = LoginServer;
            user.lang = "EN";
            Assert.StartsWith("T~", user.Login());
            user.logged_in = true;
            Assert.StartsWith("T~", user.update_chat_connections("", site));
            return user;
        }

        // The user's session on the stand-in chat server, as the bar makes it
        public static clsChatSession Chat(clsUser user)
        {
            clsChatSession chat = new clsChatSession();
            chat.chatserver = "http://localhost/chat/";
            Assert.True(chat.login(user.userid, user.sessionid));
            return chat;
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Band.Controls.Find(name, true)[0];
        }

        // The list of this name ("listChat" or "listUsers") that is shown now, on its tab
        public ListBox Shown(string name)
        {
            TabControl tabs = Find<TabControl>("tabLeftPanel");
            tabs.SelectedTab = tabs.TabPages[name == "listChat" ? "pagGroup" : "pagUsers"];
            foreach (Control list in Band.Controls.Find(name, true))
            {
                if (list.Visible)
                {
                    return (ListBox)list;
                }
            }
            return null;
        }

        public void Navigate(string url)
        {
            object nothing = null;
            Browser.Navigate(url, ref nothing, ref nothing, ref nothing, ref nothing);
        }

        public void Login(string username, bool auto_login = false)
        {
            Find<TextBox>("text_login_username").Text = username;
            Find<TextBox>("text_login_password").Text = "pw" + username;
            Find<CheckBox>("chkAutoLogin").Checked = auto_login;
            Find<Button>("btnLogin").PerformClick();
            Until(() => Find<Label>("lblIOUser").Text == "User: " + username);
        }

        // Raises a control's event as a click of the user's does
        public static void Raise(Control control, string on_event, EventArgs e)
        {
            control.GetType().GetMethod(on_event, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { e });
        }

        // Waits for the message box that the bar shows on a worker thread, clicks its button and returns its text
        public static string Answer(string button)
        {
            Form box = null;
            Until(() => (box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
            string text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
            Button choice = box.Controls.OfType<Button>().First(b => b.Text == button);
            box.Invoke(new MethodInvoker(choice.PerformClick));
            Until(() => !Application.OpenForms.OfType<Form>().Contains(box));
            return text;
        }

        public static void Click(LinkLabel link)
        {
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        // Pumps the message loop until the condition holds, for 30 seconds at most
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
            {
                Pump(0.1);
            }
            Assert.True(condition());
        }

        public static void Pump(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Window.Close();
            Window.Dispose();
        }
    }
}
