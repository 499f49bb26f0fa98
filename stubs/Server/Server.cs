// Stand-in for the login and chat servers, which can't be had here. It answers the calls that the bar makes
// (login scripts under http://localhost/login/, chat scripts under http://localhost/chat/) with state of its own,
// kept in memory: accounts, sessions, each user's site, messages per room, private chat requests.
// Usage: mono Server.exe (port 80, so as root)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace Server
{
    public class Server
    {
        class Account
        {
            public string userid, username, password, site = "";
            public List<string> requests = new List<string>();
        }

        class Message
        {
            public int msgid;
            public string site, username, message, timeadded;
        }

        static Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        static Dictionary<string, Account> sessions = new Dictionary<string, Account>();
        static Dictionary<string, List<Message>> rooms = new Dictionary<string, List<Message>>();
        static int last_id = 0;

        static void Main()
        {
            Start();
            Console.WriteLine("Listening on http://localhost/login/ and http://localhost/chat/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost/login/");
            listener.Prefixes.Add("http://localhost/chat/");
            listener.Start();
            Thread thread = new Thread(delegate ()
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string reply = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                    byte[] body = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = reply == null ? 404 : 200;
                    context.Response.ContentType = "text/plain; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, reply == null ? 0 : body.Length);
                    context.Response.Close();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        static string Answer(string path, NameValueCollection q)
        {
            string script = path.Substring(path.LastIndexOf('/') + 1);
            Account account;
            switch (script)
            {
                case "lg_create.php":
                    if (accounts.ContainsKey(q["username"] ?? ""))
                    {
                        return "0:Username not available";
                    }
                    account = new Account();
                    account.userid = (accounts.Count + 1).ToString();
                    account.username = q["username"];
                    account.password = q["password"];
                    accounts[account.username] = account;
                    return "1:User created";
                case "lg_verify.php":
                    return accounts.TryGetValue(q["username"] ?? "", out account) && account.password == q["password"]
                        ? "1:User verified" : "0:Wrong username or password";
                case "lg_login.php":
                    if (!accounts.TryGetValue(q["username"] ?? "", out account) || account.password != q["password"])
                    {
                        return "0:Wrong username or password";
                    }
                    string sessionid = Guid.NewGuid().ToString("N");
                    sessions[sessionid] = account;
                    return "1:" + account.userid + ":" + sessionid;
            }

            // every other call needs a session
            if (!sessions.TryGetValue(q["sessionid"] ?? "", out account) || account.userid != q["userid"])
            {
                return "0:Not logged in";
            }
            switch (script)
            {
                case "lg_logout.php":
                    sessions.Remove(q["sessionid"]);
                    return "1:Logged out";
                case "lg_getserver.php":
                    return "1:1:http:localhost/chat";
                case "lg_upchatconn.php":
                    account.site = q["newactive"] ?? "";
                    return "1:Chat connection updated";
                case "lg_getusers.php":
                    List<string> sites = new List<string>((q["sitelist"] ?? "").Split(':'));
                    StringBuilder users = new StringBuilder("1:<users>");
                    foreach (Account other in accounts.Values)
                    {
                        if (other.site != "" && sites.Contains(other.site) && sessions.ContainsValue(other))
                        {
                            users.Append("<user><username>" + SecurityElement.Escape(other.username) + "</username><website>"
                                + SecurityElement.Escape(other.site) + "</website><active>1</active></user>");
                        }
                    }
                    return users.Append("</users>").ToString();
                case "lg_sendchatrequest.php":
                    Account recipient;
                    if (!accounts.TryGetValue(q["recipient"] ?? "", out recipient) || !sessions.ContainsValue(recipient))
                    {
                        return "0:Recipient not logged in";
                    }
                    string prvchatid = "@" + (++last_id);
                    recipient.requests.Add("<request><username>" + SecurityElement.Escape(account.username) + "</username><prvchatid>"
                        + prvchatid + "</prvchatid><senderid>" + account.userid + "</senderid><timeadded>" + DateTime.Now + "</timeadded></request>");
                    return "1:" + prvchatid;
                case "lg_getchatrequest.php":
                    string requests = "1:<requests>" + string.Concat(account.requests) + "</requests>";
                    account.requests.Clear();
                    return requests;
                case "ch_login.php":
                    return "1:Logged in to chat";
                case "ch_sendmsg.php":
                    Message message = new Message();
                    message.msgid = ++last_id;
                    message.site = q["website"] ?? "";
                    message.username = q["username"] ?? "";
                    message.message = q["message"] ?? "";
                    message.timeadded = DateTime.Now.ToString();
                    if (!rooms.ContainsKey(message.site))
                    {
                        rooms[message.site] = new List<Message>();
                    }
                    rooms[message.site].Add(message);
                    return "1:" + message.msgid;
                case "ch_getmsgs.php":
                    string[] sitelist = (q["sitelist"] ?? "").Split(':');
                    string[] lastidlist = (q["lastidlist"] ?? "").Split(':');
                    int num_previous;
                    int.TryParse(q["num_previous"], out num_previous);
                    StringBuilder msgs = new StringBuilder("1:<msgs>");
                    for (int i = 0; i < sitelist.Length; i++)
                    {
                        List<Message> room;
                        if (sitelist[i] == "" || !rooms.TryGetValue(sitelist[i], out room))
                        {
                            continue;
                        }
                        // after the last id the client has, or else the last num_previous
                        int lastid = -1;
                        if (i < lastidlist.Length && lastidlist[i] != "")
                        {
                            int.TryParse(lastidlist[i], out lastid);
                        }
                        for (int m = lastid < 0 ? Math.Max(0, room.Count - num_previous) : 0; m < room.Count; m++)
                        {
                            if (room[m].msgid > lastid)
                            {
                                msgs.Append("<msg><msgid>" + room[m].msgid + "</msgid><site>" + SecurityElement.Escape(room[m].site)
                                    + "</site><username>" + SecurityElement.Escape(room[m].username) + "</username><message>"
                                    + SecurityElement.Escape(room[m].message) + "</message><timeadded>" + room[m].timeadded + "</timeadded></msg>");
                            }
                        }
                    }
                    return msgs.Append("</msgs>").ToString();
            }
            return null;
        }
    }
}
