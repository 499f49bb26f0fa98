namespace AlneLor
{
    partial class AlneLor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAlneLorAt = new System.Windows.Forms.Label();
            this.chatservers_timer = new System.Windows.Forms.Timer(this.components);
            this.cms_chat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.chatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblIOUser = new System.Windows.Forms.Label();
            this.loginserver_timer = new System.Windows.Forms.Timer(this.components);
            this.panel_topleft = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel_bottomleft = new System.Windows.Forms.Panel();
            this.linkAds = new System.Windows.Forms.LinkLabel();
            this.panel_mid = new System.Windows.Forms.Panel();
            this.tabLeftPanel = new System.Windows.Forms.TabControl();
            this.pagGroup = new System.Windows.Forms.TabPage();
            this.splitContainerGroup = new System.Windows.Forms.SplitContainer();
            this.panel_groupchatmid = new System.Windows.Forms.Panel();
            this.listChat = new System.Windows.Forms.ListBox();
            this.panel_groupchattop = new System.Windows.Forms.Panel();
            this.lblGroupChatTop = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.textSend = new System.Windows.Forms.TextBox();
            this.pagUsers = new System.Windows.Forms.TabPage();
            this.splitContainerUsers = new System.Windows.Forms.SplitContainer();
            this.panel_usersmid = new System.Windows.Forms.Panel();
            this.listUsers = new System.Windows.Forms.ListBox();
            this.panel_userstop = new System.Windows.Forms.Panel();
            this.lblUsers = new System.Windows.Forms.Label();
            this.pagOptions = new System.Windows.Forms.TabPage();
            this.linkLabel_options_find = new System.Windows.Forms.LinkLabel();
            this.linkLabel_options_edit = new System.Windows.Forms.LinkLabel();
            this.linkLabel_options_signout = new System.Windows.Forms.LinkLabel();
            this.lblOptionsTop = new System.Windows.Forms.Label();
            this.panel_login = new System.Windows.Forms.Panel();
            this.lblLoginError = new System.Windows.Forms.Label();
            this.chkAutoLogin = new System.Windows.Forms.CheckBox();
            this.linkLabel_createid = new System.Windows.Forms.LinkLabel();
            this.lbl_login_status = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.text_login_password = new System.Windows.Forms.TextBox();
            this.lbl_login_password = new System.Windows.Forms.Label();
            this.text_login_username = new System.Windows.Forms.TextBox();
            this.label_login_username = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cms_chat.SuspendLayout();
            this.panel_topleft.SuspendLayout();
            this.panel_bottomleft.SuspendLayout();
            this.panel_mid.SuspendLayout();
            this.tabLeftPanel.SuspendLayout();
            this.pagGroup.SuspendLayout();
            this.splitContainerGroup.Panel1.SuspendLayout();
            this.splitContainerGroup.Panel2.SuspendLayout();
            this.splitContainerGroup.SuspendLayout();
            this.panel_groupchatmid.SuspendLayout();
            this.panel_groupchattop.SuspendLayout();
            this.pagUsers.SuspendLayout();
            this.splitContainerUsers.Panel1.SuspendLayout();
            this.splitContainerUsers.SuspendLayout();
            this.panel_usersmid.SuspendLayout();
            this.panel_userstop.SuspendLayout();
            this.pagOptions.SuspendLayout();
            this.panel_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAlneLorAt
            // 
            this.lblAlneLorAt.AutoSize = true;
            this.lblAlneLorAt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlneLorAt.Location = new System.Drawing.Point(5, 3);
            this.lblAlneLorAt.Name = "lblAlneLorAt";
            this.lblAlneLorAt.Size = new System.Drawing.Size(60, 13);
            this.lblAlneLorAt.TabIndex = 0;
            this.lblAlneLorAt.Text = "AlneLor at:";
            // 
            // chatservers_timer
            // 
            this.chatservers_timer.Enabled = true;
            this.chatservers_timer.Interval = 5000;
            this.chatservers_timer.Tick += new System.EventHandler(this.chatservers_timer_Tick);
            // 
            // cms_chat
            // 
            this.cms_chat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chatToolStripMenuItem});
            this.cms_chat.Name = "cms_chat";
            this.cms_chat.Size = new System.Drawing.Size(107, 26);
            this.cms_chat.Opening += new System.ComponentModel.CancelEventHandler(this.cms_chat_Opening);
            // 
            // chatToolStripMenuItem
            // 
            this.chatToolStripMenuItem.Name = "chatToolStripMenuItem";
            this.chatToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.chatToolStripMenuItem.Text = "chat";
            this.chatToolStripMenuItem.Click += new System.EventHandler(this.chatToolStripMenuItem_Click);
            // 
            // lblIOUser
            // 
            this.lblIOUser.AutoSize = true;
            this.lblIOUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIOUser.Location = new System.Drawing.Point(5, 22);
            this.lblIOUser.Name = "lblIOUser";
            this.lblIOUser.Size = new System.Drawing.Size(52, 13);
            this.lblIOUser.TabIndex = 5;
            this.lblIOUser.Text = "User at:";
            // 
            // loginserver_timer
            // 
            this.loginserver_timer.Enabled = true;
            this.loginserver_timer.Interval = 10000;
            this.loginserver_timer.Tick += new System.EventHandler(this.loginserver_timer_Tick);
            // 
            // panel_topleft
            // 
            this.panel_topleft.Controls.Add(this.lblStatus);
            this.panel_topleft.Controls.Add(this.lblAlneLorAt);
            this.panel_topleft.Controls.Add(this.lblIOUser);
            this.panel_topleft.Location = new System.Drawing.Point(179, 0);
            this.panel_topleft.Name = "panel_topleft";
            this.panel_topleft.Size = new System.Drawing.Size(31, 58);
            this.panel_topleft.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(6, 39);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(40, 13);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Status:";
            // 
            // panel_bottomleft
            // 
            this.panel_bottomleft.Controls.Add(this.linkAds);
            this.panel_bottomleft.Location = new System.Drawing.Point(179, 273);
            this.panel_bottomleft.Name = "panel_bottomleft";
            this.panel_bottomleft.Size = new System.Drawing.Size(31, 24);
            this.panel_bottomleft.TabIndex = 7;
            // 
            // linkAds
            // 
            this.linkAds.AutoSize = true;
            this.linkAds.Location = new System.Drawing.Point(9, 6);
            this.linkAds.Name = "linkAds";
            this.linkAds.Size = new System.Drawing.Size(165, 13);
            this.linkAds.TabIndex = 0;
            this.linkAds.TabStop = true;
            this.linkAds.Text = "To advertise with alnelor click here";
            this.linkAds.Visible = false;
            this.linkAds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAds_LinkClicked);
            // 
            // panel_mid
            // 
            this.panel_mid.Controls.Add(this.tabLeftPanel);
            this.panel_mid.Location = new System.Drawing.Point(179, 58);
            this.panel_mid.Name = "panel_mid";
            this.panel_mid.Size = new System.Drawing.Size(31, 215);
            this.panel_mid.TabIndex = 8;
            // 
            // tabLeftPanel
            // 
            this.tabLeftPanel.Controls.Add(this.pagGroup);
            this.tabLeftPanel.Controls.Add(this.pagUsers);
            this.tabLeftPanel.Controls.Add(this.pagOptions);
            this.tabLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLeftPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.tabLeftPanel.Name = "tabLeftPanel";
            this.tabLeftPanel.SelectedIndex = 0;
            this.tabLeftPanel.Size = new System.Drawing.Size(31, 215);
            this.tabLeftPanel.TabIndex = 3;
            // 
            // pagGroup
            // 
            this.pagGroup.Controls.Add(this.splitContainerGroup);
            this.pagGroup.Location = new System.Drawing.Point(4, 22);
            this.pagGroup.Name = "pagGroup";
            this.pagGroup.Padding = new System.Windows.Forms.Padding(3);
            this.pagGroup.Size = new System.Drawing.Size(23, 189);
            this.pagGroup.TabIndex = 0;
            this.pagGroup.Text = "GroupChat";
            this.pagGroup.UseVisualStyleBackColor = true;
            // 
            // splitContainerGroup
            // 
            this.splitContainerGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerGroup.Location = new System.Drawing.Point(3, 3);
            this.splitContainerGroup.Name = "splitContainerGroup";
            this.splitContainerGroup.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerGroup.Panel1
            // 
            this.splitContainerGroup.Panel1.Controls.Add(this.panel_groupchatmid);
            this.splitContainerGroup.Panel1.Controls.Add(this.panel_groupchattop);
            this.splitContainerGroup.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainerGroup.Panel2
            // 
            this.splitContainerGroup.Panel2.Controls.Add(this.btnSend);
            this.splitContainerGroup.Panel2.Controls.Add(this.textSend);
            this.splitContainerGroup.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerGroup.Size = new System.Drawing.Size(17, 183);
            this.splitContainerGroup.SplitterDistance = 124;
            this.splitContainerGroup.TabIndex = 0;
            // 
            // panel_groupchatmid
            // 
            this.panel_groupchatmid.Controls.Add(this.listChat);
            this.panel_groupchatmid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_groupchatmid.Location = new System.Drawing.Point(0, 23);
            this.panel_groupchatmid.Name = "panel_groupchatmid";
            this.panel_groupchatmid.Size = new System.Drawing.Size(17, 101);
            this.panel_groupchatmid.TabIndex = 4;
            // 
            // listChat
            // 
            this.listChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listChat.FormattingEnabled = true;
            this.listChat.Location = new System.Drawing.Point(0, 0);
            this.listChat.Name = "listChat";
            this.listChat.Size = new System.Drawing.Size(17, 95);
            this.listChat.TabIndex = 2;
            this.listChat.Visible = false;
            this.listChat.DoubleClick += new System.EventHandler(this.listChat_DoubleClick);
            // 
            // panel_groupchattop
            // 
            this.panel_groupchattop.Controls.Add(this.lblGroupChatTop);
            this.panel_groupchattop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_groupchattop.Location = new System.Drawing.Point(0, 0);
            this.panel_groupchattop.Name = "panel_groupchattop";
            this.panel_groupchattop.Size = new System.Drawing.Size(17, 23);
            this.panel_groupchattop.TabIndex = 3;
            // 
            // lblGroupChatTop
            // 
            this.lblGroupChatTop.AutoSize = true;
            this.lblGroupChatTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupChatTop.Location = new System.Drawing.Point(3, 4);
            this.lblGroupChatTop.Name = "lblGroupChatTop";
            this.lblGroupChatTop.Size = new System.Drawing.Size(71, 13);
            this.lblGroupChatTop.TabIndex = 1;
            this.lblGroupChatTop.Text = "Group Chat";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Location = new System.Drawing.Point(-24, 20);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(41, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // textSend
            // 
            this.textSend.Dock = System.Windows.Forms.DockStyle.Top;
            this.textSend.Location = new System.Drawing.Point(0, 0);
            this.textSend.MaxLength = 50;
            this.textSend.Name = "textSend";
            this.textSend.Size = new System.Drawing.Size(17, 20);
            this.textSend.TabIndex = 0;
            this.textSend.GotFocus += new System.EventHandler(this.textSend_GotFocus);
            this.textSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSend_KeyDown);
            // 
            // pagUsers
            // 
            this.pagUsers.Controls.Add(this.splitContainerUsers);
            this.pagUsers.Location = new System.Drawing.Point(4, 22);
            this.pagUsers.Name = "pagUsers";
            this.pagUsers.Padding = new System.Windows.Forms.Padding(3);
            this.pagUsers.Size = new System.Drawing.Size(23, 189);
            this.pagUsers.TabIndex = 1;
            this.pagUsers.Text = "CurrentUsers";
            this.pagUsers.UseVisualStyleBackColor = true;
            // 
            // splitContainerUsers
            // 
            this.splitContainerUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerUsers.Location = new System.Drawing.Point(3, 3);
            this.splitContainerUsers.Name = "splitContainerUsers";
            this.splitContainerUsers.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerUsers.Panel1
            // 
            this.splitContainerUsers.Panel1.Controls.Add(this.panel_usersmid);
            this.splitContainerUsers.Panel1.Controls.Add(this.panel_userstop);
            this.splitContainerUsers.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainerUsers.Panel2
            // 
            this.splitContainerUsers.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerUsers.Size = new System.Drawing.Size(17, 183);
            this.splitContainerUsers.SplitterDistance = 148;
            this.splitContainerUsers.TabIndex = 0;
            // 
            // panel_usersmid
            // 
            this.panel_usersmid.Controls.Add(this.listUsers);
            this.panel_usersmid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_usersmid.Location = new System.Drawing.Point(0, 22);
            this.panel_usersmid.Name = "panel_usersmid";
            this.panel_usersmid.Size = new System.Drawing.Size(17, 126);
            this.panel_usersmid.TabIndex = 4;
            // 
            // listUsers
            // 
            this.listUsers.ContextMenuStrip = this.cms_chat;
            this.listUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listUsers.FormattingEnabled = true;
            this.listUsers.Location = new System.Drawing.Point(0, 0);
            this.listUsers.Name = "listUsers";
            this.listUsers.Size = new System.Drawing.Size(17, 121);
            this.listUsers.TabIndex = 2;
            this.listUsers.Visible = false;
            this.listUsers.DoubleClick += new System.EventHandler(this.listUsers_DoubleClick);
            // 
            // panel_userstop
            // 
            this.panel_userstop.Controls.Add(this.lblUsers);
            this.panel_userstop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_userstop.Location = new System.Drawing.Point(0, 0);
            this.panel_userstop.Name = "panel_userstop";
            this.panel_userstop.Size = new System.Drawing.Size(17, 22);
            this.panel_userstop.TabIndex = 3;
            // 
            // lblUsers
            // 
            this.lblUsers.AutoSize = true;
            this.lblUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsers.Location = new System.Drawing.Point(13, 6);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size(154, 13);
            this.lblUsers.TabIndex = 1;
            this.lblUsers.Text = "Currently Logged In Users";
            // 
            // pagOptions
            // 
            this.pagOptions.Controls.Add(this.linkLabel_options_find);
            this.pagOptions.Controls.Add(this.linkLabel_options_edit);
            this.pagOptions.Controls.Add(this.linkLabel_options_signout);
            this.pagOptions.Controls.Add(this.lblOptionsTop);
            this.pagOptions.Location = new System.Drawing.Point(4, 22);
            this.pagOptions.Name = "pagOptions";
            this.pagOptions.Size = new System.Drawing.Size(23, 189);
            this.pagOptions.TabIndex = 2;
            this.pagOptions.Text = "Options";
            this.pagOptions.UseVisualStyleBackColor = true;
            // 
            // linkLabel_options_find
            // 
            this.linkLabel_options_find.AutoSize = true;
            this.linkLabel_options_find.Location = new System.Drawing.Point(29, 63);
            this.linkLabel_options_find.Name = "linkLabel_options_find";
            this.linkLabel_options_find.Size = new System.Drawing.Size(86, 13);
            this.linkLabel_options_find.TabIndex = 3;
            this.linkLabel_options_find.TabStop = true;
            this.linkLabel_options_find.Text = "Find Other Users";
            this.linkLabel_options_find.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_options_find_LinkClicked);
            // 
            // linkLabel_options_edit
            // 
            this.linkLabel_options_edit.AutoSize = true;
            this.linkLabel_options_edit.Location = new System.Drawing.Point(29, 46);
            this.linkLabel_options_edit.Name = "linkLabel_options_edit";
            this.linkLabel_options_edit.Size = new System.Drawing.Size(71, 13);
            this.linkLabel_options_edit.TabIndex = 2;
            this.linkLabel_options_edit.TabStop = true;
            this.linkLabel_options_edit.Text = "Edit User Info";
            this.linkLabel_options_edit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_options_edit_LinkClicked);
            // 
            // linkLabel_options_signout
            // 
            this.linkLabel_options_signout.AutoSize = true;
            this.linkLabel_options_signout.Location = new System.Drawing.Point(30, 30);
            this.linkLabel_options_signout.Name = "linkLabel_options_signout";
            this.linkLabel_options_signout.Size = new System.Drawing.Size(48, 13);
            this.linkLabel_options_signout.TabIndex = 1;
            this.linkLabel_options_signout.TabStop = true;
            this.linkLabel_options_signout.Text = "Sign Out";
            this.linkLabel_options_signout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_options_signout_LinkClicked);
            // 
            // lblOptionsTop
            // 
            this.lblOptionsTop.AutoSize = true;
            this.lblOptionsTop.Location = new System.Drawing.Point(7, 10);
            this.lblOptionsTop.Name = "lblOptionsTop";
            this.lblOptionsTop.Size = new System.Drawing.Size(68, 13);
            this.lblOptionsTop.TabIndex = 0;
            this.lblOptionsTop.Text = "User Options";
            // 
            // panel_login
            // 
            this.panel_login.Controls.Add(this.lblLoginError);
            this.panel_login.Controls.Add(this.chkAutoLogin);
            this.panel_login.Controls.Add(this.linkLabel_createid);
            this.panel_login.Controls.Add(this.lbl_login_status);
            this.panel_login.Controls.Add(this.btnLogin);
            this.panel_login.Controls.Add(this.text_login_password);
            this.panel_login.Controls.Add(this.lbl_login_password);
            this.panel_login.Controls.Add(this.text_login_username);
            this.panel_login.Controls.Add(this.label_login_username);
            this.panel_login.Controls.Add(this.pictureBox1);
            this.panel_login.Location = new System.Drawing.Point(10, 8);
            this.panel_login.Name = "panel_login";
            this.panel_login.Size = new System.Drawing.Size(160, 284);
            this.panel_login.TabIndex = 9;
            // 
            // lblLoginError
            // 
            this.lblLoginError.AutoSize = true;
            this.lblLoginError.Location = new System.Drawing.Point(13, 228);
            this.lblLoginError.Name = "lblLoginError";
            this.lblLoginError.Size = new System.Drawing.Size(0, 13);
            this.lblLoginError.TabIndex = 9;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.Location = new System.Drawing.Point(10, 160);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Size = new System.Drawing.Size(77, 17);
            this.chkAutoLogin.TabIndex = 8;
            this.chkAutoLogin.Text = "Auto-Login";
            this.chkAutoLogin.UseVisualStyleBackColor = true;
            this.chkAutoLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkAutoLogin_KeyDown);
            // 
            // linkLabel_createid
            // 
            this.linkLabel_createid.AutoSize = true;
            this.linkLabel_createid.Location = new System.Drawing.Point(7, 186);
            this.linkLabel_createid.Name = "linkLabel_createid";
            this.linkLabel_createid.Size = new System.Drawing.Size(110, 13);
            this.linkLabel_createid.TabIndex = 7;
            this.linkLabel_createid.TabStop = true;
            this.linkLabel_createid.Text = "Create New AlneLor ID";
            this.linkLabel_createid.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_createid_LinkClicked);
            // 
            // lbl_login_status
            // 
            this.lbl_login_status.AutoSize = true;
            this.lbl_login_status.Location = new System.Drawing.Point(12, 213);
            this.lbl_login_status.Name = "lbl_login_status";
            this.lbl_login_status.Size = new System.Drawing.Size(0, 13);
            this.lbl_login_status.TabIndex = 6;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(111, 154);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(44, 23);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // text_login_password
            // 
            this.text_login_password.Location = new System.Drawing.Point(10, 128);
            this.text_login_password.Name = "text_login_password";
            this.text_login_password.PasswordChar = '*';
            this.text_login_password.Size = new System.Drawing.Size(145, 20);
            this.text_login_password.TabIndex = 2;
            this.text_login_password.GotFocus += new System.EventHandler(this.text_login_password_GotFocus);
            this.text_login_password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_login_password_KeyDown);
            // 
            // lbl_login_password
            // 
            this.lbl_login_password.AutoSize = true;
            this.lbl_login_password.Location = new System.Drawing.Point(7, 115);
            this.lbl_login_password.Name = "lbl_login_password";
            this.lbl_login_password.Size = new System.Drawing.Size(56, 13);
            this.lbl_login_password.TabIndex = 3;
            this.lbl_login_password.Text = "Password:";
            // 
            // text_login_username
            // 
            this.text_login_username.Location = new System.Drawing.Point(10, 92);
            this.text_login_username.Name = "text_login_username";
            this.text_login_username.Size = new System.Drawing.Size(145, 20);
            this.text_login_username.TabIndex = 1;
            this.text_login_username.GotFocus += new System.EventHandler(this.text_login_username_GotFocus);
            this.text_login_username.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_login_username_KeyDown);
            // 
            // label_login_username
            // 
            this.label_login_username.AutoSize = true;
            this.label_login_username.Location = new System.Drawing.Point(7, 79);
            this.label_login_username.Name = "label_login_username";
            this.label_login_username.Size = new System.Drawing.Size(58, 13);
            this.label_login_username.TabIndex = 4;
            this.label_login_username.Text = "Username:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::AlneLor.Properties.Resources.top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 59);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // AlneLor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_mid);
            this.Controls.Add(this.panel_bottomleft);
            this.Controls.Add(this.panel_topleft);
            this.Controls.Add(this.panel_login);
            this.Name = "AlneLor";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(210, 297);
            this.Load += new System.EventHandler(this.AlneLor_Load);
            this.cms_chat.ResumeLayout(false);
            this.panel_topleft.ResumeLayout(false);
            this.panel_topleft.PerformLayout();
            this.panel_bottomleft.ResumeLayout(false);
            this.panel_bottomleft.PerformLayout();
            this.panel_mid.ResumeLayout(false);
            this.tabLeftPanel.ResumeLayout(false);
            this.pagGroup.ResumeLayout(false);
            this.splitContainerGroup.Panel1.ResumeLayout(false);
            this.splitContainerGroup.Panel2.ResumeLayout(false);
            this.splitContainerGroup.Panel2.PerformLayout();
            this.splitContainerGroup.ResumeLayout(false);
            this.panel_groupchatmid.ResumeLayout(false);
            this.panel_groupchattop.ResumeLayout(false);
            this.panel_groupchattop.PerformLayout();
            this.pagUsers.ResumeLayout(false);
            this.splitContainerUsers.Panel1.ResumeLayout(false);
            this.splitContainerUsers.ResumeLayout(false);
            this.panel_usersmid.ResumeLayout(false);
            this.panel_userstop.ResumeLayout(false);
            this.panel_userstop.PerformLayout();
            this.pagOptions.ResumeLayout(false);
            this.pagOptions.PerformLayout();
            this.panel_login.ResumeLayout(false);
            this.panel_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAlneLorAt;
        private System.Windows.Forms.Timer chatservers_timer;
        private System.Windows.Forms.Label lblIOUser;
        private System.Windows.Forms.Timer loginserver_timer;
        private System.Windows.Forms.ContextMenuStrip cms_chat;
        private System.Windows.Forms.ToolStripMenuItem chatToolStripMenuItem;
        private System.Windows.Forms.Panel panel_topleft;
        private System.Windows.Forms.Panel panel_bottomleft;
        private System.Windows.Forms.Panel panel_mid;
        private System.Windows.Forms.LinkLabel linkAds;
        private System.Windows.Forms.TabControl tabLeftPanel;
        private System.Windows.Forms.TabPage pagGroup;
        private System.Windows.Forms.SplitContainer splitContainerGroup;
        private System.Windows.Forms.Panel panel_groupchatmid;
        private System.Windows.Forms.ListBox listChat;
        private System.Windows.Forms.Panel panel_groupchattop;
        private System.Windows.Forms.Label lblGroupChatTop;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox textSend;
        private System.Windows.Forms.TabPage pagUsers;
        private System.Windows.Forms.SplitContainer splitContainerUsers;
        private System.Windows.Forms.Panel panel_usersmid;
        private System.Windows.Forms.ListBox listUsers;
        private System.Windows.Forms.Panel panel_userstop;
        private System.Windows.Forms.Label lblUsers;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel panel_login;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox text_login_password;
        private System.Windows.Forms.Label lbl_login_password;
        private System.Windows.Forms.TextBox text_login_username;
        private System.Windows.Forms.Label label_login_username;
        private System.Windows.Forms.Label lbl_login_status;
        private System.Windows.Forms.LinkLabel linkLabel_createid;
        private System.Windows.Forms.TabPage pagOptions;
        private System.Windows.Forms.LinkLabel linkLabel_options_find;
        private System.Windows.Forms.LinkLabel linkLabel_options_edit;
        private System.Windows.Forms.LinkLabel linkLabel_options_signout;
        private System.Windows.Forms.Label lblOptionsTop;
        private System.Windows.Forms.CheckBox chkAutoLogin;
        private System.Windows.Forms.Label lblLoginError;
    }
}
