/*
 * Drives the bar end to end through the Bar helper. Each test runs on the single UI thread through
 * Bar.OnUiThread and creates fresh accounts with Bar.NewUser. It opens one or more bars on a site
 * and, where a second party is needed, logs a user in without a bar through clsUser and
 * clsChatSession. It then waits with Bar.Until for the panels, lists and windows to show what the
 * server holds. Each test browses its own host, which keeps users and rooms held in the server's
 * memory from earlier tests out of its lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlneLor.Tests
{
    public class BarTests
    {
        [Fact]
        public void OpeningTheBarShowsTheLoginPanel()
        {
            Bar.OnUiThread(delegate ()
            {
                using (Bar bar = new Bar("http://www.open.example/"))
                {
                    // The Bar constructor deletes the login file by default, so the bar has
                    // nothing to log in with and must stay on the login panel with the chat panel
                    // hidden.
                    Assert.True(bar.Find<Panel>("panel_login").Visible);
                    Assert.False(bar.Find<Panel>("panel_mid").Visible);
                    Assert.NotNull(bar.Find<PictureBox>("pictureBox1").Image);
                    Assert.Equal("Username:", bar.Find<Label>("label_login_username").Text);
                    Assert.Equal("Password:", bar.Find<Label>("lbl_login_password").Text);
                    Assert.Equal("Auto-Login", bar.Find<CheckBox>("chkAutoLogin").Text);
                    Assert.Equal("Login", bar.Find<Button>("btnLogin").Text);
                    Assert.Equal("Create New AlneLor ID", bar.Find<LinkLabel>("linkLabel_createid").Text);
                }
            });
        }

        [Fact]
        public void LoggingInShowsTheChatPanels()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                using (Bar bar = new Bar("http://www.login.example/"))
                {
                    // Bar.Login returns only once lblIOUser names the user, so the panel checks
                    // below run after the login has gone through.
                    bar.Login(name);
                    Assert.False(bar.Find<Panel>("panel_login").Visible);
                    Assert.True(bar.Find<Panel>("panel_mid").Visible);
                }
            });
        }

        [Fact]
        public void AutoLoginTickedLogsTheNextBarInAndUntickedWaits()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                using (Bar bar = new Bar("http://www.autologin.example/"))
                {
                    // Ticking Auto-Login makes this bar write the login file; the next bar is
                    // built with keep_login_file true, so it finds that file and logs in by
                    // itself, with the box still ticked.
                    bar.Login(name, true);
                }
                using (Bar bar = new Bar("http://www.autologin.example/", true))
                {
                    Bar.Until(() => bar.Find<Label>("lblIOUser").Text == "User: " + name);
                    Assert.True(bar.Find<Panel>("panel_mid").Visible);
                    Assert.True(bar.Find<CheckBox>("chkAutoLogin").Checked);
                }
                // This bar deletes the file first and logs in unticked, yet the file exists
                // afterwards, so it is written in both cases; what differs is that the next bar,
                // keeping it, must not log in.
                using (Bar bar = new Bar("http://www.autologin.example/"))
                {
                    bar.Login(name, false);
                    Assert.True(System.IO.File.Exists(System.Environment.SystemDirectory + "\\alnelor_info.res"));
                }
                using (Bar bar = new Bar("http://www.autologin.example/", true))
                {
                    // A fixed pump instead of Until, because the check is that nothing happens:
                    // after three seconds the login panel is still up and the username box empty.
                    Bar.Pump(3);
                    Assert.True(bar.Find<Panel>("panel_login").Visible);
                    Assert.Equal("", bar.Find<TextBox>("text_login_username").Text);
                }
            });
        }

        [Fact]
        public void TheBarFollowsTheBrowsedSite()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                using (Bar bar = new Bar("http://www.follow.example/a"))
                {
                    bar.Login(name);
                    // Only the host of the URL is shown; the path /a is dropped.
                    Assert.Equal("AlneLor At: www.follow.example", bar.Find<Label>("lblAlneLorAt").Text);
                    Bar.Until(() => bar.Shown("listChat") != null && bar.Shown("listUsers") != null);
                    ListBox first = bar.Shown("listChat");

                    // Bar.Navigate fires DocumentComplete before it returns, so the labels name
                    // the new host on the very next line; a host that only extends the old name
                    // still gets a list of its own.
                    bar.Navigate("http://www.follow.example.org/");
                    Assert.Equal("AlneLor At: www.follow.example.org", bar.Find<Label>("lblAlneLorAt").Text);
                    Assert.Equal("Group Chat: www.follow.example.org", bar.Find<Label>("lblGroupChatTop").Text);
                    Assert.Equal("Users at:www.follow.example.org", bar.Find<Label>("lblUsers").Text);
                    Bar.Until(() => bar.Shown("listChat") != null && bar.Shown("listChat") != first);

                    // Coming back to the first host, on another path, shows the very same ListBox
                    // instance, so the bar keeps one chat list per host instead of building a new
                    // one.
                    bar.Navigate("http://www.follow.example/b");
                    Assert.Equal("AlneLor At: www.follow.example", bar.Find<Label>("lblAlneLorAt").Text);
                    Assert.Same(first, bar.Shown("listChat"));
                }
            });
        }

        [Fact]
        public void AGroupMessageShowsOnceInEveryBarOnTheSite()
        {
            Bar.OnUiThread(delegate ()
            {
                string sender = Bar.NewUser();
                string other = Bar.NewUser();
                using (Bar a = new Bar("http://www.group.example/"))
                using (Bar b = new Bar("http://www.group.example/page"))
                {
                    a.Login(sender);
                    b.Login(other);
                    Bar.Until(() => a.Shown("listChat") != null && b.Shown("listChat") != null);
                    Bar.Pump(1);
                    a.Find<TextBox>("textSend").Text = "hello five";
                    a.Find<Button>("btnSend").PerformClick();
                    string line = sender + " said: \"hello five\"";
                    // Both bars, on different pages of one host, must show the line in the form
                    // name said: "text".
                    Bar.Until(() => a.Shown("listChat").Items.Contains(line) && b.Shown("listChat").Items.Contains(line));
                    Bar.Pump(6);
                    // Six more seconds of polling later each list still holds exactly one item, so
                    // repeated polls neither repeat the message nor add others; the send box is
                    // cleared after sending.
                    Assert.Single(a.Shown("listChat").Items);
                    Assert.Single(b.Shown("listChat").Items);
                    Assert.Equal("", a.Find<TextBox>("textSend").Text);
                }
            });
        }

        // Runs with the framework's own check of controls used off their thread on, as under a debugger
        [Fact]
        public void TheUsersTabListsTheUsersOnTheSite()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                string other = Bar.NewUser();
                // The other user is active on this host and a third user on another host, so a
                // count of 2 in the users list means the list holds only this site's users, the
                // bar's own user included.
                Bar.LoggedIn(other, "www.users.example");
                Bar.LoggedIn(Bar.NewUser(), "www.elsewhere.example");
                // Set only after the helper logins, so just the bar's own work runs under the
                // check; touching a control from a thread other than its own then throws
                // InvalidOperationException.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    using (Bar bar = new Bar("http://www.users.example/"))
                    {
                        bar.Login(name);
                        Bar.Until(() => bar.Shown("listUsers") != null && bar.Shown("listUsers").Items.Count == 2);
                        Assert.Contains(name, bar.Shown("listUsers").Items.Cast<string>());
                        Assert.Contains(other, bar.Shown("listUsers").Items.Cast<string>());
                    }
                }
                finally
                {
                    // The flag is static, so it is reset in finally to keep it from carrying into
                    // the tests that follow on the same thread.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
            });
        }

        // The context menu of the users list asks the other user for a private chat
        [Fact]
        public void AskingAUserForAPrivateChatOpensThePrivateWindow()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                clsUser other = Bar.LoggedIn(Bar.NewUser(), "www.request.example");
                using (Bar bar = new Bar("http://www.request.example/"))
                {
                    bar.Login(name);
                    Bar.Until(() => bar.Shown("listUsers") != null && bar.Shown("listUsers").Items.Contains(other.username));
                    ListBox users = bar.Shown("listUsers");
                    users.SelectedItem = other.username;
                    // Selecting the user and running the first context-menu item sends the
                    // request; the private window that opens holds the id the server gave it,
                    // which starts with @.
                    users.ContextMenuStrip.Items[0].PerformClick();
                    Bar.Until(() => Application.OpenForms.OfType<frmPrivate>().Any(f => f.Visible));
                    frmPrivate window = Application.OpenForms.OfType<frmPrivate>().First(f => f.Visible);
                    Assert.StartsWith("@", window.prvchatid);
                    // The other user reads its pending requests, which must name this bar's user
                    // and the same private chat id the window holds.
                    string request = other.get_chat_request();
                    Assert.Contains("<username>" + name + "</username><prvchatid>" + window.prvchatid + "</prvchatid>", request);
                    window.Close();
                }
            });
        }

        // No sends the denial; Yes sends the acceptance and opens the private window
        [Fact]
        public void AnsweringChatRequestsSendsTheAnswersAndYesOpensThePrivateWindow()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                clsUser other = Bar.LoggedIn(Bar.NewUser(), "www.answer.example");
                clsChatSession chat = Bar.Chat(other);
                using (Bar bar = new Bar("http://www.answer.example/"))
                {
                    bar.Login(name);
                    // Substring(2) drops the two-character status prefix of the reply, leaving the
                    // private chat id of each request.
                    string denied = other.send_chat_request(name).Substring(2);
                    string accepted = other.send_chat_request(name).Substring(2);
                    // The test takes the message boxes in the order the requests were sent: the
                    // first, answered No, belongs to denied and the second, answered Yes, to
                    // accepted.
                    Assert.Equal("You have a chat request from " + other.username + ". Do you accept?", Bar.Answer("No"));
                    Bar.Answer("Yes");
                    Bar.Until(() => Application.OpenForms.OfType<frmPrivate>().Any(f => f.Visible && f.prvchatid == accepted));
                    // Adding both private ids to the other user's url_list makes getMessages poll
                    // them as sites, so the bar's answers come back as messages posted under those
                    // ids.
                    chat.url_list.Add(denied, "");
                    chat.url_list.Add(accepted, "");
                    string sent = chat.getMessages(other.userid, other.sessionid, "EN", "3");
                    Assert.Contains("<site>" + denied + "</site><username>" + name + "</username><message>Private Chat Request Denied</message>", sent);
                    Assert.Contains("<site>" + accepted + "</site><username>" + name + "</username><message>Private Chat Request Accepted</message>", sent);
                    Application.OpenForms.OfType<frmPrivate>().First(f => f.prvchatid == accepted).Close();
                }
            });
        }

        // The private chat is asked for by a double-click on the other user's group message
        [Fact]
        public void PrivateMessagesGoToThePrivateWindowAndNotTheGroupList()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                clsUser other = Bar.LoggedIn(Bar.NewUser(), "www.private.example");
                clsChatSession chat = Bar.Chat(other);
                using (Bar bar = new Bar("http://www.private.example/"))
                {
                    bar.Login(name);
                    // Sent with the host as its site, the message lands in the bar's group list.
                    chat.sendMessage(other.userid, other.username, other.sessionid, "www.private.example", "EN", "hello all");
                    string line = other.username + " said: \"hello all\"";
                    Bar.Until(() => bar.Shown("listChat") != null && bar.Shown("listChat").Items.Contains(line));
                    ListBox group = bar.Shown("listChat");
                    group.SelectedItem = line;
                    // Raise calls the protected OnDoubleClick by reflection, which fires the
                    // DoubleClick event as a real double-click does, with the other user's line
                    // selected.
                    Bar.Raise(group, "OnDoubleClick", EventArgs.Empty);
                    Bar.Until(() => Application.OpenForms.OfType<frmPrivate>().Any(f => f.Visible));
                    frmPrivate window = Application.OpenForms.OfType<frmPrivate>().First(f => f.Visible);
                    // Polling the window's id on the other user's side lets getMessages return
                    // what is sent from the private window.
                    chat.url_list.Add(window.prvchatid, "");

                    window.Controls.Find("textPrivateSend", true)[0].Text = "just for you";
                    ((Button)window.Controls.Find("btnPrivateSend", true)[0]).PerformClick();
                    Assert.Contains("<username>" + name + "</username><message>just for you</message>", chat.getMessages(other.userid, other.sessionid, "EN", "3"));

                    chat.sendMessage(other.userid, other.username, other.sessionid, window.prvchatid, "EN", "and back");
                    // A reply sent under the private id must appear in the private window, while
                    // the group list still holds only the first message.
                    Bar.Until(() => window.list_privatechat.Items.Contains(other.username + " said: \"and back\""));
                    Assert.Single(group.Items);
                    window.Close();
                }
            });
        }

        [Fact]
        public void SigningOutShowsTheLoginPanelAndTheKnownIssueOnTheNextLogin()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                using (Bar bar = new Bar("http://www.signout.example/"))
                {
                    bar.Login(name);
                    // After signing out, pressing Login again with the fields as they are must
                    // leave the login panel up and set the error label to the text checked below.
                    Bar.Click(bar.Find<LinkLabel>("linkLabel_options_signout"));
                    Bar.Until(() => bar.Find<Panel>("panel_login").Visible);
                    bar.Find<Button>("btnLogin").PerformClick();
                    Assert.StartsWith("Version 1.01 known issue.", bar.Find<Label>("lblLoginError").Text);
                    Assert.True(bar.Find<Panel>("panel_login").Visible);
                }
            });
        }

        // Once the session is gone, the failing polls clear the user; logging in again chats again
        [Fact]
        public void ServerFailuresClearTheUserAndTheNextLoginChatsAgain()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                clsUser other = Bar.LoggedIn(Bar.NewUser(), "www.cleared.example");
                clsChatSession chat = Bar.Chat(other);
                using (Bar bar = new Bar("http://www.cleared.example/"))
                {
                    bar.Login(name);
                    Bar.Until(() => bar.Shown("listChat") != null);
                    Bar.Click(bar.Find<LinkLabel>("linkLabel_options_edit"));
                    // The edit link sends the browser to a URL carrying the user's query; for
                    // example ...pr_edit.php?userid=7&sessionid=abc splits on ?, & and = into
                    // [url, userid, 7, sessionid, abc], so index 2 is the user id and index 4 the
                    // session id.
                    string[] query = bar.Browser.LocationURL.Split('?', '&', '=');
                    clsUser session = new clsUser();
                    session.loginserver = Bar.LoginServer;
                    session.userid = query[2];
                    session.sessionid = query[4];
                    // Back on the chat site the bar follows it again, so its next polls are for
                    // this host.
                    bar.Navigate("http://www.cleared.example/");
                    // Logging this session out on the server makes the bar's following polls fail;
                    // the bar then shows a message box saying it is clearing the user and returns
                    // to the login panel.
                    Assert.StartsWith("T~", session.Logout());

                    Assert.StartsWith("Clearing User from ", Bar.Answer("OK"));
                    Bar.Until(() => bar.Find<Panel>("panel_login").Visible);

                    // Login is pressed without filling the fields again; the bar must reach the
                    // chat panel and receive a group message sent after that.
                    bar.Find<Button>("btnLogin").PerformClick();
                    Bar.Until(() => bar.Find<Panel>("panel_mid").Visible);
                    chat.sendMessage(other.userid, other.username, other.sessionid, "www.cleared.example", "EN", "welcome back");
                    Bar.Until(() => bar.Shown("listChat") != null && bar.Shown("listChat").Items.Contains(other.username + " said: \"welcome back\""));
                }
            });
        }

        [Fact]
        public void TheProfileLinksTakeTheBrowserToTheProfilePages()
        {
            Bar.OnUiThread(delegate ()
            {
                string name = Bar.NewUser();
                // Logging the same name in without a bar gives its user id, which the profile
                // links must carry.
                clsUser same = Bar.LoggedIn(name, "www.profile.example");
                using (Bar bar = new Bar("http://www.profile.example/"))
                {
                    // Before any login, the create link already takes the browser to the create
                    // page.
                    Bar.Click(bar.Find<LinkLabel>("linkLabel_createid"));
                    Assert.EndsWith("/profile/pr_create.php", bar.Browser.LocationURL);
                    bar.Login(name);
                    Bar.Click(bar.Find<LinkLabel>("linkLabel_options_edit"));
                    Assert.Contains("/profile/pr_edit.php?userid=" + same.userid + "&sessionid=", bar.Browser.LocationURL);
                    Bar.Click(bar.Find<LinkLabel>("linkLabel_options_find"));
                    Assert.Contains("/profile/pr_find.php?userid=" + same.userid + "&sessionid=", bar.Browser.LocationURL);
                    clsUser session = new clsUser();
                    session.loginserver = Bar.LoginServer;
                    session.logged_in = true;
                    session.userid = same.userid;
                    // sessionid is the last query parameter, so everything after "&sessionid=",
                    // which is 11 characters long, is the session id; getUsers succeeding with it
                    // shows the link carried a live session.
                    session.sessionid = bar.Browser.LocationURL.Substring(bar.Browser.LocationURL.IndexOf("&sessionid=") + 11);
                    Assert.StartsWith("T~", session.getUsers(""));
                }
            });
        }
    }
}
