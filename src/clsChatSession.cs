/*
 * Talks to a chat server over HTTP GET. login asks the server to accept a user id and session id,
 * and on success sets logged_in. Only then do getMessages and sendMessage send a request;
 * otherwise they return a "Not logged in" text. Every URL is chatserver, then a script name, then
 * query parameters escaped by UrlValue. getMessages also turns the url_list pairs into two
 * colon-joined lists for the server. Request and read errors are swallowed, so callers get an
 * empty reply instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Net;
using System.IO;

namespace AlneLor
{
    public class clsChatSession
    {
        /// <summary>
        /// Script names are appended to this text directly, so it must carry its own trailing
        /// slash; login refuses to run while it is empty.
        /// </summary>
        public string chatserver = "";

        /// <summary>
        /// Set to true only by a successful login and never cleared in this class; getMessages and
        /// sendMessage check it before contacting the server.
        /// </summary>
        public bool logged_in;

        // shared with the bar's background workers
        public IDictionary<string, string> url_list = new ConcurrentDictionary<string, string>();

        public clsChatSession()
        {
        }

        private string getmsgs_script = "ch_getmsgs.php";
        private string sendmsg_script = "ch_sendmsg.php";

        /// <summary>
        /// Unlike the two private script names above, this one is public, so it can be replaced
        /// from outside before login is called.
        /// </summary>
        public string login_script = "ch_login.php";

        // escapes a value for use in a query string
        private static string UrlValue(string value)
        {
            // Null becomes an empty value; anything else is percent-encoded, so "a b&c" is sent as
            // "a%20b%26c" and cannot split the query string.
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Returns true only when the first colon-separated field of the reply is "1"; on any other
        /// reply it returns false and leaves logged_in as it was.
        /// </summary>
        public bool login(string userid, string sessionid)
        {
            // verify we have everything
            if (chatserver == "")
            {
                return false;
            }

            // build url to login server
            string hosturl = chatserver + login_script;
            hosturl = hosturl + "?userid=" + UrlValue(userid);
            hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);

            // try to connect and retreive sessionid
            string data = "";
            // Any exception while creating, sending or reading the request is swallowed, leaving
            // data empty.
            try
            {
                // set request url
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(hosturl);

                // make the request, waiting for response,
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());

                // read the result
                data = sr.ReadToEnd();

                response.Close();

            }
            catch (Exception)
            {
            }

            // An empty reply splits into one empty field, so a failed connection lands in the
            // false branch; "1:ok" gives true and "0:denied" gives false.
            string[] temp = data.Split(':');
            if (temp[0] == "1")
            {
                logged_in = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        public string getMessages(string userid, string sessionid, string lang, string num_previous)
        {
            string sitelist = "";
            string lastidlist = "";

            // Each key and its value are appended in the same pass, so position n in sitelist
            // matches position n in lastidlist: {"a":"10","b":"7"} gives "a:b:" and "10:7:", each
            // with a trailing colon. Enumerating the ConcurrentDictionary while other threads
            // change it does not throw, but the lists may or may not include those changes.
            foreach(KeyValuePair<string, string> kvp in url_list)
            {
                sitelist = sitelist + kvp.Key + ":";
                lastidlist = lastidlist + kvp.Value + ":";
            }

            // The lists above are built even when this check fails.
            if(logged_in)
            {
                // build url to login server
                string hosturl = chatserver + getmsgs_script;
                hosturl = hosturl + "?userid=" + UrlValue(userid);
                hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
                hosturl = hosturl + "&sitelist=" + UrlValue(sitelist);
                hosturl = hosturl + "&lastidlist=" + UrlValue(lastidlist);
                hosturl = hosturl + "&lang=" + UrlValue(lang);
                hosturl = hosturl + "&num_previous=" + UrlValue(num_previous);

                // try to connect and retreive sessionid
                string data = "";
                try
                {
                    // set request url
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(hosturl);

                    // make the request, waiting for response,
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    // read the result
                    data = sr.ReadToEnd();

                    response.Close();

                }
                catch (Exception)
                {
                }

                // Raw server text, or "" if the request threw.
                return data;
            }

            // Differs from the text sendMessage returns by its trailing period, so callers
            // comparing against it must treat the two separately.
            return "Not logged in.";

        }

        /// <summary>
        /// The message goes through UrlValue like every other field, so it may contain spaces,
        /// colons or ampersands.
        /// </summary>
        public string sendMessage(string userid, string username, string sessionid, string website, string lang, string message)
        {
            if(logged_in)
            {
                // build url to login server
                string hosturl = chatserver + sendmsg_script;
                hosturl = hosturl + "?userid=" + UrlValue(userid);
                hosturl = hosturl + "&username=" + UrlValue(username);
                hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
                hosturl = hosturl + "&website=" + UrlValue(website);
                hosturl = hosturl + "&lang=" + UrlValue(lang);
                hosturl = hosturl + "&message=" + UrlValue(message);
                
                // try to connect and retreive sessionid
                string data = "";
                try
                {
                    // set request url
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(hosturl);

                    // make the request, waiting for response,
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());

                    // read the result
                    data = sr.ReadToEnd();

                    response.Close();

                }
                catch (Exception)
                {
                }

                // Raw server text, or "" if the request threw.
                return data;
            }

            return "Not logged in";
            
        }

    }
}
