/*
 * Runs a vertical Internet Explorer explorer bar that signs a user in, then follows the browser
 * from page to page and joins a group chat for each page's host. Load shows the login panel, hooks
 * DocumentComplete and tries stored credentials. A successful login switches to the chat panels
 * and calls SetSite, which asks through user for each new host's chat id and server, logs into
 * that chat server once per chat id and reports the move. Two timers then poll: every 5 seconds
 * for messages from every chat session, and every 10 seconds for user lists and incoming private
 * chat requests. Network calls run on BackgroundWorkers whose results are applied on the UI
 * thread, in RunWorkerCompleted or through Invoke; chatsessions, user_arrays and privates are
 * concurrent dictionaries because worker code reads and writes them. Sign-out or repeated failure
 * replies call ClearUser, which drops the chat state and returns to the login panel.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Configuration;
using Microsoft.Win32;
using SHDocVw;
using BandObjectsLib;
namespace AlneLor
{
    // Setting Explorer Bar Mode
    [BandObjectAttribute("AlneLor", BandObjectStyle.Vertical, HelpText = "AlneLor Chat Browsing.")]
    [Guid("AE07101B-46D4-4a98-AF68-0333EA26E114")]
    public partial class AlneLor : BandObject
    {
        // Variables and Dictionaries
        clsUser user = new clsUser();
        /// <summary>
        /// GetUsers and GetChatRequests share this count of failure replies. Failures one to four
        /// raise it from 0 to 4, and the fifth, seeing a value above 3, calls ClearUser and resets
        /// it to 0. Successful replies leave it unchanged.
        /// </summary>
        int not_logged_in = 0; //used to counter server failures
        /// <summary>
        /// Maps a page host to the chat id assigned to it. It is filled in
        /// getserver_bw_RunWorkerCompleted and emptied by ClearUser, and SetSite starts a server
        /// lookup only for hosts not yet in here.
        /// </summary>
        Dictionary<string, string> urls = new Dictionary<string, string>();
        /// <summary>
        /// The host last recorded by notify_bw_DoWork. SetSite only acts when the current host
        /// differs from it, and ChatWithSelectedUser uses it to pick the visible lists. ClearUser
        /// sets it back to empty, so the next SetSite treats the current host as new.
        /// </summary>
        string active_url = "";
        // chatsessions, user_arrays and privates are shared with the background workers
        IDictionary<string, clsChatSession> chatsessions = new ConcurrentDictionary<string, clsChatSession>();
        /// <summary>
        /// Maps a host to its group chat list box, one per host. The boxes are created by
        /// createlist, filled by ParseChatMessages and only touched on the UI thread.
        /// </summary>
        Dictionary<string, ListBox> msg_arrays = new Dictionary<string, ListBox>();
        /// <summary>
        /// Maps a host to its user list box. GetUsers reads the keys on a worker thread to build
        /// its request, then refills the boxes through Invoke.
        /// </summary>
        IDictionary<string, ListBox> user_arrays = new ConcurrentDictionary<string, ListBox>();
        /// <summary>
        /// Maps a private chat id to the chat id of the session that carries it. LoginToPrivateChat
        /// fills it on a worker thread, and SendPrivateChatStatus reads it to reuse that session.
        /// </summary>
        IDictionary<string, string> privates = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Each window is created on the UI thread inside LoginToPrivateChat and shown by the
        /// completion handler that follows. ParseChatMessages writes private messages into its
        /// list.
        /// </summary>
        Dictionary<string, frmPrivate> privatechat_arrays = new Dictionary<string, frmPrivate>(); //privatechatid, frmchat
        // App Settings
        string loginserver = ConfigurationManager.AppSettings["loginserver"] ?? "https://login.sitechat.example/login/";
        // File to save Login Information
        string iofilepath = Environment.SystemDirectory + "\\";
        /// <summary>
        /// Handed to user together with iofilepath in SetUser. OpenFile's reply carries the
        /// auto-login flag, username and password that SetUser reads, and login_panel_login stores
        /// the flag through WriteFile.
        /// </summary>
        string iofilename = "alnelor_info.res";
        string verify_script = "https://login.sitechat.example/login/lg_verify.php";
        /// <summary>
        /// profile_server joined with create_script, edit_script or find_script gives the pages
        /// that the option links open in the browser.
        /// </summary>
        string profile_server = "https://login.sitechat.example/profile/";
        string create_script = "pr_create.php";
        string edit_script = "pr_edit.php";
        string find_script = "pr_find.php";
        /// <summary>
        /// Set by SignOut. While it is true, login_panel_login still saves the auto-login choice
        /// but shows an explanation in lblLoginError instead of starting a login.
        /// </summary>
        bool signout_clicked = false;
        // Messages already shown, so none is added twice
        Dictionary<string, bool> messages = new Dictionary<string, bool>();
        // Background workers
        private BackgroundWorker initbw;
        /// <summary>
        /// Each field holds only the latest worker of its kind. Every call creates a new
        /// BackgroundWorker and reassigns the field, and the previous worker keeps running on its
        /// own until it completes.
        /// </summary>
        private BackgroundWorker chatbw;
        private BackgroundWorker loginbw;
        private BackgroundWorker login_panel_bw;
        private BackgroundWorker signout_bw;
        private BackgroundWorker getserver_bw;
        private BackgroundWorker chatlogin_bw;
        private BackgroundWorker notify_bw;
        private BackgroundWorker sendbw;
        private BackgroundWorker prv_loginbw;
        private BackgroundWorker prv_login2bw;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, uint wParam, int lParam);
        /// <summary>
        /// TranslateAcceleratorIO uses these two imports to push the keyboard messages that the
        /// browser hands the band straight to the focused child control.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "TranslateMessage")]
        public static extern bool TranslateMessage(ref MSG lpMsg);
        [DllImport("user32.dll", EntryPoint = "DispatchMessage")]
        public static extern bool DispatchMessage(ref MSG msg);

        /// <summary>
        /// Only builds the controls; the browser event hook and the stored-login check wait for
        /// Load.
        /// </summary>
        public AlneLor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters. The login panel is shown first, and DocumentComplete is hooked so that
        /// each finished page reaches SetSite. Only then does SetUser run, and it may start an
        /// automatic login whose completion calls SetSite itself.
        /// </summary>
        private void AlneLor_Load(object sender, EventArgs e)
        {
            ShowLogin();
            Explorer.DocumentComplete += new DWebBrowserEvents2_DocumentCompleteEventHandler(Explorer_DocumentComplete);
            SetUser();
        }
        
        //For use in 1.01, that does not require manual login
        //Displays the chat window
        private void ShowChat()
        {
            // The login panel is undocked as well as hidden, so it takes no part in the layout.
            // The three chat panels then stack as a header on top, a link strip at the bottom and
            // the tabs filling the rest.
            panel_login.Dock = DockStyle.None;
            panel_login.Visible = false;
            panel_topleft.Dock = DockStyle.Top;
            panel_bottomleft.Dock = DockStyle.Bottom;
            panel_mid.Dock = DockStyle.Fill;
            panel_topleft.Visible = true;
            panel_bottomleft.Visible = true;
            panel_mid.Visible = true;
        }
        //For use in 1.01, that does not require manual login
        //Displays the login window
        private void ShowLogin()
        {
            // The reverse of ShowChat: the chat panels lose docking and visibility, and the login
            // panel fills the band.
            panel_topleft.Dock = DockStyle.None;
            panel_bottomleft.Dock = DockStyle.None;
            panel_mid.Dock = DockStyle.None;
            panel_topleft.Visible = false;
            panel_bottomleft.Visible = false;
            panel_mid.Visible = false;
            panel_login.Dock = DockStyle.Fill;
            panel_login.Visible = true;
        }

        //Check login from IO Box
        private bool SetUser()
        {
            // Resets the login flags and hands user the file location, login server and the EN
            // language before OpenFile is called and before any login starts.
            user.valid_user = false;
            user.logged_in = false;
            user.filepath = iofilepath;
            user.filename = iofilename;
            user.loginserver = loginserver;
            user.lang = "EN";

            // steps to see if user has login information
            // 1 - read the file
            // 2 - if false, automated login false, show login box, no login credentials in file
            // 3 - if auto login true (first value is 1), autologin if true
            // 4 - if autologin is true, login in
            string readfile = user.OpenFile();
            readfile = readfile.Trim();
            // Only a reply starting with T is parsed, and Substring(2) skips that letter and one
            // separator. For a reply shaped like T~1:name:pass, login_string is 1:name:pass, the
            // split gives three parts and the leading 1 turns on auto-login. A 0 flag, or a
            // password holding a colon (four parts), returns false and leaves the login panel for
            // manual entry.
            if (readfile.Substring(0, 1) == "T")
            {
                string login_string = readfile.Substring(2);
                string[] timed_string = login_string.Split(':');
                if (timed_string.Length == 3 && timed_string[0] == "1")
                {
                    //start the chat with the stored login credentials
                    user.username = timed_string[1];
                    user.password = timed_string[2];
                    chkAutoLogin.Checked = true;
                    text_login_username.Text = timed_string[1];
                    text_login_password.Text = timed_string[2];
                    // The login runs in the background, so true is returned before its result is
                    // known. login_panel_bw_RunWorkerCompleted switches the panels when the login
                    // succeeds.
                    login_panel_initthread();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        // Initialize user, set system time, get user ip 
        private void InitUserThread()
        {
            lblStatus.Text = "Status: Initializing";
            initbw = new BackgroundWorker();
            initbw.DoWork += new DoWorkEventHandler(this.initbw_DoWork);
            initbw.RunWorkerAsync("Run program");
            initbw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.initbw_RunWorkerCompleted);
        }
        private void initbw_DoWork(object sender, DoWorkEventArgs e)
        {
            bool b = InitializeUser();
            e.Result = b;
        }
        private void initbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool initialized = (bool)e.Result;
            if (initialized)
            {
                user.logged_in = true;
            }
            else
            {
                user.logged_in = false;
            }
            lblStatus.Text = "Status: User Connected to Login Server";
            SetSite();
        }
        #region localuser
        // Login completed in login screen.
        public bool InitializeUser()
        {
            return false;
        }
        #endregion
        //Parse the URL
        private string ParseUrl(string incoming_url)
        {
            //Get the site
            string[] url_parts = incoming_url.Split('/');
            //look for failed parsings or blanks
            if (url_parts.Length >= 3)
            {
                return url_parts[2];
            }
            else
            {
                return "blank";
            }
        }
        //Called from the Explorer so the AlneLor dll knows when a nav event happens None delayed.
        private void Explorer_DocumentComplete(object pDisp, ref object URL)
        {
            // DocumentComplete fires for each finished document. SetSite does nothing for a host
            // equal to active_url, so further pages on the same host change nothing.
            SetSite();
        }
        private void SetSite()
        {
            //does a few things - login
            if (user.logged_in && this.Visible)
            {
                // Runs only while the user is logged in and the band is shown. Locations of four
                // characters or fewer are skipped, and everything below happens only when the
                // parsed host differs from active_url.
                int text_length = Explorer.LocationURL.Length;
                if (text_length > 4)
                {
                    string current_url = Explorer.LocationURL;
                    string parsed_url = ParseUrl(current_url);
                    if (active_url != parsed_url)
                    {
                        // Found a new url
                        //
                        // Change the onscreen prompt
                        lblAlneLorAt.Text = "AlneLor At: " + parsed_url;
                        lblGroupChatTop.Text = "Group Chat: " + parsed_url;
                        lblUsers.Text = "Users at:" + parsed_url;
                        lblStatus.Text = "Status: Verifying chat server";

                        // Change the lists
                        showcurrentlist(parsed_url);
                        // Like showcurrentlist, hides the lists of every other host and shows this
                        // host's list if it exists yet. A new host's lists appear when
                        // getserver_bw_RunWorkerCompleted creates them.
                        showcurrentuserlist(parsed_url);

                        // Do we need to get a new chat server
                        if (!urls.ContainsKey(parsed_url) && user.logged_in)
                        {
                            // A lookup starts only for hosts with no chat id in urls yet; hosts
                            // seen before reuse the session already tied to their chat id. The
                            // host travels as the worker argument, so the completion knows which
                            // host the reply is for.
                            getserver_bw = new BackgroundWorker();
                            getserver_bw.DoWork += new DoWorkEventHandler(this.getserver_bw_DoWork);
                            getserver_bw.RunWorkerAsync(parsed_url);
                            getserver_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.getserver_bw_RunWorkerCompleted);
                        }
                        lblStatus.Text = "Status: Notifying Login Server of change";

                        // Runs on every host change. notify_bw_DoWork moves active_url to the new
                        // host and passes the old and new hosts to user.update_chat_connections.
                        notify_bw = new BackgroundWorker();
                        notify_bw.DoWork += new DoWorkEventHandler(this.notify_bw_DoWork);
                        notify_bw.RunWorkerAsync(parsed_url);
                        notify_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.notify_bw_RunWorkerCompleted);


                    }
                }
            }
        }

        // getting chat server
        private void getserver_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Returns the host together with the reply as a pair, since several lookups can be in
            // flight and the completion must file each reply under its own host.
            string parsed_url = (string)e.Argument;
            string[] return_string = new string[2];
            return_string[0] = parsed_url;
            return_string[1] = user.get_chat_server(active_url, parsed_url);
            e.Result = return_string;
        }
        
        private void getserver_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string[] results = (string[])e.Result;
            string parsed_url = results[0];
            string chat_server_result = results[1];
            lblStatus.Text = "Status: Chat Server received";
            string[] parsed_chat_server_result = chat_server_result.Split('~');
            if (parsed_chat_server_result[0] == "T")
            {
                string[] parsed_part_two_string = parsed_chat_server_result[1].Split(':');
                string chatid = parsed_part_two_string[0];
                string new_chat_server = parsed_part_two_string[1] + "://" + parsed_part_two_string[2] + "/";

                // Guarded because two lookups for the same host can both complete.
                if (!urls.ContainsKey(parsed_url))
                {
                    urls.Add(parsed_url, chatid);
                }
                // Both create calls keep only the first list box made for a host, so repeated
                // replies for that host leave its existing lists in place.
                createlist(parsed_url);
                createuserlist(parsed_url);
                // Now do we need to login to the new chat server
                if (!chatsessions.ContainsKey(chatid))
                {
                    clsChatSession temp_chatsession = new clsChatSession();
                    temp_chatsession.chatserver = new_chat_server;         //set ip of chat session to new chat server
                    if (!temp_chatsession.url_list.ContainsKey(parsed_url))
                    {
                        temp_chatsession.url_list.Add(parsed_url, "");
                    }
                    lblStatus.Text = "Status: Logging into Chat Server";

                    chatlogin_bw = new BackgroundWorker();
                    chatlogin_bw.DoWork += new DoWorkEventHandler(this.chatlogin_bw_DoWork);
                    object[] chatlogin_args = new object[3];
                    chatlogin_args[0] = parsed_url;
                    chatlogin_args[1] = temp_chatsession;
                    chatlogin_args[2] = chatid;
                    chatlogin_bw.RunWorkerAsync(chatlogin_args);
                    chatlogin_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.chatlogin_bw_RunWorkerCompleted);
                }
                else
                {
                    //chat server exists and is cool
                    //update list
                    if (!chatsessions[chatid].url_list.ContainsKey(parsed_url))
                    {
                        chatsessions[chatid].url_list.Add(parsed_url, "");
                    }

                }

            }
            lblStatus.Text = "Status: Logged In to Chat Server";
        }
        private void chatlogin_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument array holds the host, the session and the chat id. The login is a
            // network call, so it runs here, and all four values go back in the result so the
            // completion can finish the work for this particular login.
            object[] chatlogin_args = (object[])e.Argument;
            string parsed_url = (string)chatlogin_args[0];
            clsChatSession temp_chatsession = (clsChatSession)chatlogin_args[1];
            string chatid = (string)chatlogin_args[2];
            bool login_results = temp_chatsession.login(user.userid, user.sessionid);
            object[] return_results = new object[4];
            return_results[0] = login_results;
            return_results[1] = parsed_url;
            return_results[2] = chatid;
            return_results[3] = temp_chatsession;
            e.Result = return_results;
        }
        private void chatlogin_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] chatlogin_results = (object[])e.Result;
            bool login_results = (bool)chatlogin_results[0];
            string parsed_url = (string)chatlogin_results[1];
            string chatid = (string)chatlogin_results[2];
            clsChatSession temp_chatsession = (clsChatSession)chatlogin_results[3];

            //a failure here is a chat failure, not a login failure
            if (login_results == true)
            {
                // A session joins chatsessions only when its login returned true and no session
                // with that chat id was added in the meantime; otherwise the new session object is
                // dropped.
                if (!chatsessions.ContainsKey(chatid))
                {
                    chatsessions.Add(chatid, temp_chatsession);
                }

            }
            lblStatus.Text = "Status: User logged into Chat Server";
        }

        // notifying  login
        private void notify_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Repeats SetSite's comparison because another host change may have moved active_url
            // since this worker was queued. The old host is empty on the first change after login.
            string parsed_url = (string)e.Argument;
            if (active_url != parsed_url)
            {
                string old_url = active_url;
                active_url = parsed_url;
                if (user.logged_in)
                {
                    user.update_chat_connections(old_url, parsed_url);
                }
            }
            e.Result = parsed_url;
        }
        private void notify_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblStatus.Text = "Status: Notifying Login Server of change";
        }
        // Display lists
        private void createlist(string sitecode)
        {
            // The box is first parented to Panel1. For a host with no list yet, the second
            // Controls.Add moves it into panel_groupchatmid, since a control has only one parent.
            // A DoubleClick on it starts a private chat request, like the designer's listChat.
            ListBox temp_listbox = new ListBox();
            splitContainerGroup.Panel1.Controls.Add(temp_listbox);
            temp_listbox.Dock = DockStyle.Fill;
            temp_listbox.FormattingEnabled = true;
            temp_listbox.Location = new System.Drawing.Point(0, 0);
            temp_listbox.Name = "listChat";
            temp_listbox.Size = new System.Drawing.Size(196, 121);
            temp_listbox.TabIndex = 2;
            temp_listbox.DoubleClick += new System.EventHandler(this.listChat_DoubleClick);

            // Add temp_listbox to the controls.
            if (!msg_arrays.ContainsKey(sitecode))
            {
                panel_groupchatmid.Controls.Add(temp_listbox);
                msg_arrays.Add(sitecode, temp_listbox);
            }
        }
        private void createuserlist(string sitecode)
        {
            // Follows the same pattern for the users tab. Each box also carries the cms_chat menu,
            // whose chat item sends a request for the selected user.
            ListBox temp_listbox = new ListBox();
            splitContainerUsers.Panel1.Controls.Add(temp_listbox);
            temp_listbox.ContextMenuStrip = cms_chat;
            temp_listbox.Dock = DockStyle.Fill;
            temp_listbox.FormattingEnabled = true;
            temp_listbox.Location = new System.Drawing.Point(0, 0);
            temp_listbox.Name = "listUsers";
            temp_listbox.Size = new System.Drawing.Size(196, 147);
            temp_listbox.TabIndex = 2;
            temp_listbox.DoubleClick += new System.EventHandler(this.listUsers_DoubleClick);

            // Add temp_listbox to the controls.
            if (!user_arrays.ContainsKey(sitecode))
            {
                panel_usersmid.Controls.Add(temp_listbox);
                user_arrays.Add(sitecode, temp_listbox);
            }
        }
        private void showcurrentlist(string sitecode)
        {
            // Every box is hidden, then the one filed under sitecode is shown. With lists for
            // hosts A and B and sitecode B, only B stays visible; an unknown sitecode leaves every
            // box hidden.
            foreach (KeyValuePair<string, ListBox> kvp in msg_arrays)
            {
                kvp.Value.Visible = false;
                if (kvp.Key == sitecode)
                {
                    if (!kvp.Value.Visible)
                    {
                        kvp.Value.Visible = true;
                    }
                }
            }
        }
        private void showcurrentuserlist(string sitecode)
        {
            // Applies the same rule to the user lists.
            foreach (KeyValuePair<string, ListBox> kvp in user_arrays)
            {
                kvp.Value.Visible = false;
                if (kvp.Key == sitecode)
                {
                    if (!kvp.Value.Visible)
                    {
                        kvp.Value.Visible = true;
                    }
                }
            }
        }


        ////////////////////////////////////////////////
        // Timer and background workers for main functions
        // Timer - check messages - 5 seconds
        private void chatservers_timer_Tick(object sender, EventArgs e)
        {
            // Check for messages
            if (this.Visible && user.logged_in)
            {

                // Wrapped into a Thread
                chatbw = new BackgroundWorker();
                // The 5000 ms designer timer lands here. Messages are fetched only while the band
                // is visible and the user is logged in, and the fetch runs off the UI thread.
                chatbw.DoWork += new DoWorkEventHandler(this.chatbw_DoWork);
                chatbw.RunWorkerAsync("Send Message");
                chatbw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.chatbw_RunWorkerCompleted);
            }
        }
        private void chatbw_DoWork(object sender, DoWorkEventArgs e)
        {
            //Get the messages for the chatsession object
            Dictionary<string, XmlNodeList> chatmessages_list = new Dictionary<string, XmlNodeList>();
            // Fetches on this worker and returns the raw node lists keyed by chat id. Enumerating
            // the ConcurrentDictionary here does not throw if UI code adds a session meanwhile. A
            // chat id maps to null when nothing usable came back.
            foreach (KeyValuePair<string, clsChatSession> kvp in chatsessions)
            {
                chatmessages_list[kvp.Key] = GetChatMessages(kvp.Key);
            }

            e.Result = chatmessages_list;
        }
        private void chatbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Parse and save any new messages in the chatsession object.
            Dictionary<string, XmlNodeList> chatmessages_list = (Dictionary<string, XmlNodeList>)e.Result;
            foreach (KeyValuePair<string, XmlNodeList> kvp in chatmessages_list)
            {
                // Parsing happens here, on the UI thread, because it adds items to list boxes and
                // private chat windows.
                ParseChatMessages(kvp.Key, kvp.Value);
            }
            lblStatus.Text = "Status: Chat Server Connected";
        }

        // Timer - send many requests - 10 seconds
        private void loginserver_timer_Tick(object sender, EventArgs e)
        {
            if (user.logged_in && this.Visible)
            {
                // Wrapped into a thread
                loginbw = new BackgroundWorker();
                // The 10000 ms designer timer lands here. Under the same visible and logged-in
                // condition, it refreshes the user lists and checks for private chat requests on a
                // worker.
                loginbw.DoWork += new DoWorkEventHandler(this.loginbw_DoWork);
                loginbw.RunWorkerAsync("Send Message");
                loginbw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.loginbw_RunWorkerCompleted);
            }
        }
        private void loginbw_DoWork(object sender, DoWorkEventArgs e)
        {
            // GetUsers updates the lists through Invoke. GetChatRequests asks about each request
            // with a message box from this worker and returns the last accepted id, or an empty
            // string; that chat is joined here and its window is shown by the completion. When two
            // requests are accepted in one reply, only the second id is joined here.
            GetUsers();
            string chatrequest_response = GetChatRequests();
            e.Result = chatrequest_response;
            if (chatrequest_response != "")
            {
                LoginToPrivateChat(chatrequest_response);
            }
        }
        private void loginbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string chatrequest_response = (string)e.Result;
            // An empty reply matches no window, so nothing is shown.
            if (privatechat_arrays.ContainsKey(chatrequest_response))
            {
                privatechat_arrays[chatrequest_response].Show();
            }
            lblStatus.Text = "Status: Login Server Connected";
        }

        // Retrieve messages
        private XmlNodeList GetChatMessages(string chatid)
        {
            //XMLDocument object
            XmlDocument x = new XmlDocument();
            // Stays null when the user is not logged in, when the session has not logged in, or
            // when the reply is blank or does not start with 1. A reply starting with 1 holds XML
            // after two characters, and its msg elements are returned.
            XmlNodeList xnl = null;
            //Get Chatsession from Dict really needed for SendMessage
            clsChatSession chatsession = chatsessions[chatid];
            if (user.logged_in && chatsession.logged_in)
            {
                //Get Messages chat_num_messages by default set to 20
                string str = chatsession.getMessages(user.userid, user.sessionid, user.lang, user.num_previous);
                if (str.Trim() != "")
                {
                    if (str.Substring(0, 1) == "1")
                    {
                        //load xml document with valid results from chat
                        x.LoadXml(str.Substring(2));
                        xnl = x.GetElementsByTagName("msg");
                    }
                }
            }
            return xnl;
        }
        // Parse messages and insert into the listboxes.
        private void ParseChatMessages(string chatid, XmlNodeList xnl)
        {
            if (xnl != null)
            {
                for (int i = 0; i < xnl.Count; i++)
                {
                    // Reads the msgid, site, username, message and timeadded children of each msg
                    // element.
                    string msgid = xnl[i].SelectSingleNode("msgid").InnerText;
                    string sitecode = xnl[i].SelectSingleNode("site").InnerText;
                    string username = xnl[i].SelectSingleNode("username").InnerText;
                    string message = xnl[i].SelectSingleNode("message").InnerText;
                    string timeadded = xnl[i].SelectSingleNode("timeadded").InnerText;
                    //a dictionary of messages, so no message is shown twice
                    string msg_key = sitecode + msgid;
                    // For site host and message id 42, msg_key is host42. A key already in
                    // messages means the line was shown before, so a message sent again is
                    // skipped.
                    if (!messages.ContainsKey(msg_key))
                    {
                        // Sites that begin with @ are private chat ids, and their messages go to
                        // that chat's window. Other sites are page hosts, and their messages go to
                        // the host's group list, which then selects its last item so the newest
                        // line is in view.
                        if (sitecode.Substring(0, 1) == "@")
                        {
                            // add to private chatform
                            privatechat_arrays[sitecode].list_privatechat.Items.Add(username + " said: \"" + message + "\"");
                        }
                        else
                        {
                            //Adds to the group list for the url code.
                            msg_arrays[sitecode].Items.Add(username + " said: \"" + message + "\"");
                            msg_arrays[sitecode].SelectedIndex = msg_arrays[sitecode].Items.Count - 1;
                        }
                        // Now we need to add updateid to the chats_list so this way we are saving
                        // the last message that was checked.
                        chatsessions[chatid].url_list[sitecode] = msgid;

                        // The session now holds this site's newest message id. Recording the key
                        // means later polls skip this message.
                        messages.Add(msg_key, true);
                    }

                }
            }
        }
        // Get users
        private void GetUsers()
        {
            if (user.logged_in)
            {
                //Get keys for all pages getting messages
                string tokens = "";
                // Builds one token list of every host that has a user list, each followed by a
                // colon: hosts A and B give A:B:.
                foreach (KeyValuePair<string, ListBox> kvp in user_arrays)
                {
                    tokens = tokens + kvp.Key + ":";
                }
                //Get Users
                string users_results = user.getUsers(tokens);

                // A T reply carries XML after two characters, with one user element per listed
                // user holding username, website and active.
                if (users_results.Substring(0, 1) == "T")
                {
                    XmlDocument x = new XmlDocument();
                    x.LoadXml(users_results.Substring(2));
                    XmlNodeList xnl = x.GetElementsByTagName("user");

                    // the lists are changed on the UI thread
                    this.Invoke((MethodInvoker)delegate
                    {
                        //Clearing lists
                        foreach (KeyValuePair<string, ListBox> kvp in user_arrays)
                        {
                            // Invoke runs this block on the UI thread and holds the worker until
                            // it finishes. Every user list is emptied before refilling, so a user
                            // who left disappears on the next refresh.
                            user_arrays[kvp.Key].Items.Clear();
                        }
                        //Adding users
                        for (int i = 0; i < xnl.Count; i++)
                        {
                            string username = xnl[i].SelectSingleNode("username").InnerText;
                            string parsed_url = xnl[i].SelectSingleNode("website").InnerText;
                            string active_user = xnl[i].SelectSingleNode("active").InnerText;
                            // Each user goes into the list of the host named in their website
                            // field.
                            user_arrays[parsed_url].Items.Add(username);
                        }
                    });
                }
                else if (users_results.Substring(0, 1) == "F")
                {
                    //not automatically logged in
                    if (not_logged_in > 3)
                    {
                        // On the fifth counted failure, the notice box is shown from this worker.
                        // ClearUser then runs on the UI thread through Invoke, since it changes
                        // controls.
                        System.Windows.Forms.MessageBox.Show("Clearing User from GetUsers " + users_results);
                        this.Invoke(new MethodInvoker(ClearUser));
                        not_logged_in = 0;
                    }
                    else
                    {
                        not_logged_in++;
                    }

                }
            }
        }
        // Get Chat Requests
        private string GetChatRequests()
        {
            // Holds the id to join. Each accepted request overwrites it, so the last accepted id
            // is returned.
            string join_privatechatid = "";
            string get_chat_request_results = user.get_chat_request();
            //failure - nothing returned.
            if (get_chat_request_results.Trim() != "")
            {
                // A 1 reply carries XML after two characters, with request elements holding
                // username, prvchatid, senderid and timeadded. A 0 reply counts as a failure in
                // the same not_logged_in counter that GetUsers uses.
                if (get_chat_request_results.Substring(0, 1) == "1")
                {
                    //load xml document with valid results from chat
                    XmlDocument x = new XmlDocument();
                    x.LoadXml(get_chat_request_results.Substring(2));
                    //parse, while nodelist
                    XmlNodeList xnl = x.GetElementsByTagName("request");
                    for (int i = 0; i < xnl.Count; i++)
                    {
                        string username = xnl[i].SelectSingleNode("username").InnerText;
                        string prvchatid = xnl[i].SelectSingleNode("prvchatid").InnerText;
                        string senderid = xnl[i].SelectSingleNode("senderid").InnerText;
                        string timeadded = xnl[i].SelectSingleNode("timeadded").InnerText;
                        //pop up message box
                        DialogResult result = System.Windows.Forms.MessageBox.Show("You have a chat request from " + username + ". Do you accept?", "Chat Request", System.Windows.Forms.MessageBoxButtons.YesNo);
                        // Each request waits in a modal box for a Yes or No from the user, holding
                        // this worker. The answer is sent before the method returns, so the sender
                        // learns of an acceptance before this side joins the chat.
                        if (result == DialogResult.Yes)
                        {
                            SendPrivateChatStatus(prvchatid, "accept");
                            //start a private chat
                            join_privatechatid = prvchatid;
                        }
                        else
                        {
                            SendPrivateChatStatus(prvchatid, "deny");
                        }
                    }
                }
                else if (get_chat_request_results.Substring(0, 1) == "0")
                {
                    //need to counter for not logged in.  It can happen if you idle for too long
                    if (not_logged_in > 3)
                    {
                        // Applies the same five-failure rule as GetUsers, with ClearUser run on
                        // the UI thread.
                        System.Windows.Forms.MessageBox.Show("Clearing User from Get Chat Requests " + get_chat_request_results);
                        this.Invoke(new MethodInvoker(ClearUser));
                        not_logged_in = 0;
                    }
                    else
                    {
                        not_logged_in++;
                    }
                }


            }
            return join_privatechatid;
        }

        // Send Chat
        private void btnSend_Click(object sender, EventArgs e)
        {
            SendChatMessage();
        }
        private void SendChatMessage()
        {
            if (user.logged_in)
            {
                // The site comes from the browser's current location rather than from active_url.
                // The box is emptied at once, and the text, at most 50 characters as set in the
                // designer, travels to the worker with the site.
                string active_site = ParseUrl(Explorer.LocationURL);
                string[] send_args = new string[2];
                send_args[0] = active_site;
                send_args[1] = textSend.Text;
                textSend.Text = "";

                // Wrapped this call in a Thread
                sendbw = new BackgroundWorker();
                sendbw.DoWork += new DoWorkEventHandler(this.sendbw_DoWork);
                sendbw.RunWorkerAsync(send_args);
                sendbw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.sendbw_RunWorkerCompleted);
            }
        }
        // Send message - Wrapped this call in a Thread
        private void sendbw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sends the text through each session whose url_list holds the site. When no session
            // holds it, nothing is sent and a notice is shown from this worker.
            string[] send_args = (string[])e.Argument;
            string active_site = send_args[0];
            string msg = send_args[1];

            bool msg_sent = false;
            foreach (KeyValuePair<string, clsChatSession> kvp in chatsessions)
            {
                if (kvp.Value.url_list.ContainsKey(active_site))
                {
                    kvp.Value.sendMessage(user.userid, user.username, user.sessionid, active_site, user.lang, msg);
                    msg_sent = true;
                }
            }
            if (!msg_sent)
            {
                System.Windows.Forms.MessageBox.Show("No current chat connections.  Message not send");
            }
        }

        private void sendbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        // FOCUS FIXES - tabpages refuse to honor .Focus(), therefore we need this function
        // to focus on textboxes
        private void textSend_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }
        private void text_login_username_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }
        private void text_login_password_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }
        //FUNCTIONALITY - TAKES CARE OF FOCUS ISSUE AT A LOWER LEVEL
        public override int TranslateAcceleratorIO(ref MSG msg)
        { // WndProc equivalent 
            // The browser passes key messages to the band here. Translating and dispatching them
            // delivers them to the focused control, so Return reaches textSend_KeyDown and Tab
            // reaches the login KeyDown handlers. Returning 0, which is S_OK, reports the key as
            // handled.
            TranslateMessage(ref msg);
            DispatchMessage(ref msg);
            return 0;
        }


        //Enter key shortcut for sending a message.
        private void textSend_KeyDown(object sender, KeyEventArgs e)
        {
            // Return sends the typed text, the same as the Send button.
            if (e.KeyCode == Keys.Return)
            {
                SendChatMessage();
            }
        }

        //Chat my clicking users
        private void listChat_DoubleClick(object sender, EventArgs e)
        {
            // A DoubleClick on any group list, including the lists createlist makes, leads here.
            ChatWithSelectedUser();
        }
        private void listUsers_DoubleClick(object sender, EventArgs e)
        {
            ChatWithSelectedUser();
        }
        private void chatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChatWithSelectedUser();
        }
        private void ChatWithSelectedUser()
        {
            if (user.logged_in)
            {
                string selected_user = "";
                // The tab is told apart by its caption, so GroupChat must match pagGroup's Text.
                // Group lines read name said: "text", so the name is everything before " said: ":
                // guest said: "hi" gives guest. On the users tab, the item is the user name
                // itself.
                if (tabLeftPanel.SelectedTab.Text == "GroupChat")
                {
                    //name is first part of string
                    if (msg_arrays[active_url].SelectedIndex >= 0)
                    {
                        selected_user = (string)msg_arrays[active_url].SelectedItem;
                        int name_end = selected_user.IndexOf(" said: ");
                        if (name_end >= 0)
                        {
                            selected_user = selected_user.Remove(name_end);
                        }
                    }
                }
                else
                {
                    if (user_arrays[active_url].SelectedIndex >= 0)
                    {
                        selected_user = (string)user_arrays[active_url].SelectedItem;
                    }
                }

                // A selection equal to the signed-in user is refused, and an empty selection does
                // nothing; any other name becomes a chat request.
                if (user.username == selected_user)
                {
                    System.Windows.Forms.MessageBox.Show("You can't chat with yourself");
                }
                else if (selected_user != "")
                {
                    SendChatRequest(selected_user);
                }
            }
        }
        private void SendChatRequest(string selected_user)
        {
            // send_chat_request is a network call, so it runs on a worker, and its reply is
            // handled in prv_loginbw_RunWorkerCompleted.
            prv_loginbw = new BackgroundWorker();
            prv_loginbw.DoWork += new DoWorkEventHandler(this.prv_loginbw_DoWork);
            prv_loginbw.RunWorkerAsync(selected_user);
            prv_loginbw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.prv_loginbw_RunWorkerCompleted);

        }
        private void prv_loginbw_DoWork(object sender, DoWorkEventArgs e)
        {
            string selected_user = (string)e.Argument;
            string results_sendcr = user.send_chat_request(selected_user);
            e.Result = results_sendcr;
        }
        private void prv_loginbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string results_sendcr = (string)e.Result;
            SendChatRequestInsideThread(results_sendcr);
        }
        private void SendChatRequestInsideThread(string privatechatid)
        {
            // A reply starting with T carries the new private chat id after two characters, and
            // that chat is joined on another worker. Any other reply is dropped without notice.
            if (privatechatid.Substring(0, 1) == "T")
            {
                privatechatid = privatechatid.Substring(2);
                //start in login thread
                LoginToPrivateChatThread(privatechatid);
            }
        }
        private void LoginToPrivateChatThread(string prvchatid)
        {
            // Joining needs network calls, so LoginToPrivateChat runs on a worker. The completion
            // then shows the window it made, on the UI thread.
            prv_login2bw = new BackgroundWorker();
            prv_login2bw.DoWork += new DoWorkEventHandler(this.prv_login2bw_DoWork);
            prv_login2bw.RunWorkerAsync(prvchatid);
            prv_login2bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.prv_login2bw_RunWorkerCompleted);

        }
        private void prv_login2bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string prvchatid = (string)e.Argument;
            LoginToPrivateChat(prvchatid);
            e.Result = prvchatid;
        }
        private void prv_login2bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string prvchatid = (string)e.Result;
            if (privatechat_arrays.ContainsKey(prvchatid))
            {
                privatechat_arrays[prvchatid].Show();
            }
        }
        private void LoginToPrivateChat(string prvchatid)
        {
            // Each private chat id is handled once: if privates already holds the id, nothing
            // happens. The chat server lookup uses an empty old site and the private id, and its
            // reply has the same T~chatid:scheme:server shape as for hosts.
            if (user.logged_in)
            {
                if (!privates.ContainsKey(prvchatid))
                {
                    string get_chat_server_results = user.get_chat_server("", prvchatid);
                    string[] parsed_chat_server_results = get_chat_server_results.Split('~');
                    if (parsed_chat_server_results[0] == "T")
                    {
                        //convert resuls to a string
                        string[] parsed_results = parsed_chat_server_results[1].Split(':');
                        string chatid = parsed_results[0];
                        string new_chat_server = parsed_results[1] + "://" + parsed_results[2] + "/";

                        privates.Add(prvchatid, chatid);
                        //private was created, but there might not be a new chat id
                        if (!chatsessions.ContainsKey(chatid))
                        {
                            // A new session is seeded with the private id and kept only if its
                            // login returns true. An existing session for the chat id just gains
                            // the private id in its url_list.
                            clsChatSession temp_chatsession = new clsChatSession();
                            temp_chatsession.chatserver = new_chat_server;         //set ip of chat session to new chat server
                            temp_chatsession.url_list.Add(prvchatid, "");
                            bool login_results = temp_chatsession.login(user.userid, user.sessionid);
                            if (login_results == true)
                            {
                                chatsessions.Add(chatid, temp_chatsession);
                            }
                        }
                        else
                        {
                            chatsessions[chatid].url_list.Add(prvchatid, "");
                        }
                    }

                    // Do we need to get a new chat server - anyway the chat server has been set above.
                    // The window opens only once its chat server is logged in; it is made on the UI thread.
                    if (privates.ContainsKey(prvchatid) && chatsessions.ContainsKey(privates[prvchatid]))
                    {
                        // The form is built through Invoke because this method runs on worker
                        // threads, and a window must be created on the UI thread to use its
                        // message loop. It gets the private id, the shared session and user.
                        this.Invoke((MethodInvoker)delegate
                        {
                            frmPrivate temp_frm = new frmPrivate();
                            temp_frm.prvchatid = prvchatid;
                            temp_frm.chatsession = chatsessions[privates[prvchatid]];
                            temp_frm.user = user;

                            privatechat_arrays[prvchatid] = temp_frm;
                        });
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("not logged in");
            }
        }
        private void SendPrivateChatStatus(string prvchatid, string answer)
        {
            if (user.logged_in)
            {
                string message;
                // Called from GetChatRequests on the loginbw worker. An answer of deny yields the
                // denial text, and any other answer yields the acceptance text.
                if (answer == "deny")
                {
                    message = "Private Chat Request Denied";
                }
                else
                {
                    message = "Private Chat Request Accepted";
                }
                //is the prvchatid already loadeded
                if (!privates.ContainsKey(prvchatid))
                {
                    // For a private id not yet joined, the chat server is looked up. A session
                    // unknown here is logged in only to carry this one notice and is not kept in
                    // chatsessions, while a known session sends the notice directly.
                    string get_chat_server_results = user.get_chat_server("", prvchatid);
                    string[] parsed_chat_server_results = get_chat_server_results.Split('~');
                    if (parsed_chat_server_results[0] == "T")
                    {
                        //convert resuls to a string
                        string[] parsed_results = parsed_chat_server_results[1].Split(':');
                        string chatid = parsed_results[0];
                        string new_chat_server = parsed_results[1] + "://" + parsed_results[2] + "/";
                        if (!chatsessions.ContainsKey(chatid))
                        {
                            clsChatSession temp_chatsession = new clsChatSession();
                            temp_chatsession.chatserver = new_chat_server;         //set ip of chat session to new chat server
                            bool login_results = temp_chatsession.login(user.userid, user.sessionid);
                            if (login_results == true)
                            {
                                temp_chatsession.sendMessage(user.userid, user.username, user.sessionid, prvchatid, user.lang, message);
                            }
                        }
                        else
                        {
                            chatsessions[chatid].sendMessage(user.userid, user.username, user.sessionid, prvchatid, user.lang, message);
                        }
                    }

                }
                else
                {
                    // For a joined private chat, the notice goes through the session that privates
                    // maps it to.
                    chatsessions[privates[prvchatid]].sendMessage(user.userid, user.username, user.sessionid, prvchatid, user.lang, message);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("not logged in");
            }

        }

        private void linkAds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            object nothing = null;
            // The ads link is hidden in the designer. Navigation passes null for Navigate's
            // optional flags, target frame, post data and headers.
            this.Explorer.Navigate("http://www.sitechat.example/contactus.html", ref nothing, ref nothing, ref nothing, ref nothing);

        }

        private void cms_chat_Opening(object sender, CancelEventArgs e)
        {
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            login_panel_login();
        }
        private void text_login_username_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab moves focus explicitly along the username box, password box, auto-login box and
            // Login button. Every key pressed in these fields also clears lblLoginError.
            if (e.KeyCode == Keys.Tab)
            {
                text_login_password.Focus();
            }
            lblLoginError.Text = "";
        }

        private void text_login_password_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the password box logs in, like the Login button.
            if (e.KeyCode == Keys.Return)
            {
                login_panel_login();
            }
            if (e.KeyCode == Keys.Tab)
            {
                chkAutoLogin.Focus();
            }
            lblLoginError.Text = "";
        }

        private void chkAutoLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                btnLogin.Focus();
            }
            lblLoginError.Text = "";
        }

        private void login_panel_login()
        {
            // The typed credentials go into user first, then the auto-login choice is saved as 1
            // or 0 through WriteFile. The save happens even after sign-out, which is why the
            // notice text ends by saying the settings were saved.
            user.username = text_login_username.Text;
            user.password = text_login_password.Text;
            if (chkAutoLogin.Checked)
            {
                user.WriteFile("1");
            }
            else
            {
                user.WriteFile("0");
            }
            if (!signout_clicked)
            {
                login_panel_initthread();
            }
            else
            {
                string text_for_lbl = "Version 1.01 known issue. \r\n \r\n";
                text_for_lbl += "After signing out, you can not sign back in \r\n";
                text_for_lbl += "on the same Explorer Bar. \r\n \r\n";
                text_for_lbl += "Please open a new tab, or open a new window \r\n";
                text_for_lbl += "for Internet Explorer. \r\n \r\n";
                text_for_lbl += "You can sign in on the new tab or new window. \r\n\r\n";
                text_for_lbl += "Login Setting changes were saved.";
                lblLoginError.Text = text_for_lbl;
            }

        }

        private void login_panel_initthread()
        {

            // user.Login runs on this worker, and its reply is handled in
            // login_panel_bw_RunWorkerCompleted on the UI thread.
            login_panel_bw = new BackgroundWorker();
            login_panel_bw.DoWork += new DoWorkEventHandler(this.login_panel_bw_DoWork);
            login_panel_bw.RunWorkerAsync("Run program");
            login_panel_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.login_panel_bw_RunWorkerCompleted);
        }
        private void login_panel_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string login_results = user.Login();
            e.Result = login_results;
        }
        private void login_panel_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string login_results = (string)e.Result;
            // A reply starting with F shows its text after two characters and keeps the login
            // panel. Any other reply marks the user logged in before SetSite, which checks that
            // flag, so the current page's host is joined at once. The labels are then filled, and
            // the chat panels replace the login panel.
            if (login_results.Substring(0, 1) == "F")
            {
                System.Windows.Forms.MessageBox.Show("Login Failure: " + login_results.Substring(2));
                user.logged_in = false;
            }
            else
            {
                user.logged_in = true;
                SetSite();
                lblIOUser.Text = "User: " + user.username;
                lblStatus.Text = "Status: User logged in";
                ShowChat();
            }
        }

        private void linkLabel_signout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SignOut();
        }
        private void SignOut()
        {
            // The flag is set before the logout reply arrives, so from here on the login panel
            // only saves settings.
            signout_clicked = true;
            signout_bw = new BackgroundWorker();
            signout_bw.DoWork += new DoWorkEventHandler(this.signout_bw_DoWork);
            signout_bw.RunWorkerAsync("Run program");
            signout_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.signout_bw_RunWorkerCompleted);
        }
        private void signout_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string signout_results = user.Logout();
            e.Result = signout_results;
        }
        private void signout_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string signout_results = (string)e.Result;
            // A T reply clears all chat state. Any other reply shows its text after two characters
            // and returns to the login panel.
            if (signout_results.Substring(0, 1) == "T")
            {
                ClearUser();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Logout Error: " + signout_results.Substring(2));
                ShowLogin();
            }
        }
        private void ClearUser()
        {
            // Setting logged_in to false first stops the timers from starting new polls. The group
            // list boxes are disposed, which removes them from the panel, and the host map,
            // shown-message keys, sessions and private chat maps are emptied before the login
            // panel returns. It runs on the UI thread, called directly or through Invoke.
            user.logged_in = false;
            // the next login starts again at the browsed site, with new lists and chat sessions
            active_url = "";
            urls.Clear();
            foreach (KeyValuePair<string, ListBox> kvp in msg_arrays)
            {
                kvp.Value.Dispose();
            }
            msg_arrays.Clear();
            messages.Clear();
            chatsessions.Clear();
            privates.Clear();
            privatechat_arrays.Clear();
            ShowLogin();
        }

        private void linkLabel_createid_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            object nothing = null;
            // Opens the account creation page in the browser and clears any login error text.
            this.Explorer.Navigate(profile_server + create_script, ref nothing, ref nothing, ref nothing, ref nothing);
            lblLoginError.Text = "";
        }

        private void linkLabel_options_signout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SignOut();
        }

        private void linkLabel_options_edit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            object nothing = null;
            // The edit page gets the current userid and sessionid as query parameters.
            this.Explorer.Navigate(profile_server + edit_script + "?userid=" + user.userid + "&sessionid=" + user.sessionid, ref nothing, ref nothing, ref nothing, ref nothing);
        }

        private void linkLabel_options_find_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            object nothing = null;
            // The find page gets the same userid and sessionid query parameters as the edit page.
            this.Explorer.Navigate(profile_server + find_script + "?userid=" + user.userid + "&sessionid=" + user.sessionid, ref nothing, ref nothing, ref nothing, ref nothing);
        }
    }
}
