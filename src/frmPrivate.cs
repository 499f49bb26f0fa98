using System;
using System.Windows.Forms;

namespace AlneLor
{
    // Private chat window, one for each private chat id
    public partial class frmPrivate : Form
    {
        public string prvchatid = "";
        public clsChatSession chatsession;
        public clsUser user;

        public frmPrivate()
        {
            InitializeComponent();
        }

        // Send Chat
        private void btnPrivateSend_Click(object sender, EventArgs e)
        {
            SendPrivateMessage();
        }
        //Enter key shortcut for sending a message.
        private void textPrivateSend_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendPrivateMessage();
            }
        }
        private void SendPrivateMessage()
        {
            chatsession.sendMessage(user.userid, user.username, user.sessionid, prvchatid, user.lang, textPrivateSend.Text);
            textPrivateSend.Text = "";
        }
    }
}
