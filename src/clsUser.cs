/*
 * Holds one user's account details and session, and wraps the login server's scripts as HTTP GET
 * calls. Each call joins loginserver, a script name and UrlValue-escaped parameters, reads the
 * reply, and most return "T~" or "F~" followed by text. "F~" comes from a failed local check, a
 * reply whose first colon field is "0", or a caught exception. Login stores the userid and
 * sessionid from the reply, and Logout and the logged_in-gated calls send them back, so Login must
 * succeed first. OpenFile and WriteFile keep autologin, username and password as one Base64 line
 * at filepath + filename.
 */
using System;

namespace AlneLor
{
public class clsUser
{
    public string userid;
    public string username;
    public string password;
    public string birthdate;
    public string gender;
    public string lang;
    public string loginserver;
    public string auto_login;
    public string sessionid;
    public bool valid_user;
    /// <summary>
    /// Starts false and no method here changes it, Login included; the caller must set it before
    /// get_chat_server, update_chat_connections, getUsers, send_chat_request and get_chat_request
    /// will contact the server.
    /// </summary>
    public bool logged_in;
    public string filepath;
    public string filename;

    public string num_previous = "3";

    /// <summary>
    /// birthdate, gender, sessionid, filepath and filename are left null here. Because createUser
    /// compares birthdate and gender with "", a null in either passes its check and UrlValue sends
    /// it as an empty value.
    /// </summary>
    public clsUser()
    {
        userid = "";
        username = "";
        password = "";
        loginserver = "";
		logged_in = false;
		lang = "";
    }

    // default scripts
    private string login_script = "lg_login.php";
    /// <summary>
    /// Appended straight onto loginserver, so loginserver must end with its own slash.
    /// </summary>
    private string logout_script = "lg_logout.php";
    private string create_script = "lg_create.php";
    private string getchatserver_script = "lg_getserver.php";
    private string upchatconn_script = "lg_upchatconn.php";
    private string getusers_script = "lg_getusers.php";
    private string sendchatrequest_script = "lg_sendchatrequest.php";
    private string getchatrequest_script = "lg_getchatrequest.php";

    // escapes a value for use in a query string
    private static string UrlValue(string value)
    {
        // Null becomes an empty value; anything else is percent-encoded, e.g. "a b" is sent as
        // "a%20b".
        return value == null ? "" : Uri.EscapeDataString(value);
    }

    /// <summary>
    /// Returns "T~" plus the decoded file text, so a file written by WriteFile("1") for user bob
    /// gives "T~1:bob:" followed by the password. It returns "F~nopath" when filepath is empty and
    /// "F~nofile" when nothing exists at the joined path.
    /// </summary>
    public string OpenFile()
    {
        if(filepath == "")
		{
            return "F~nopath";
		}

        // The path is plain concatenation, so filepath needs its trailing separator: "data/" +
        // "user.dat", not "data" + "user.dat".
        if(System.IO.File.Exists(filepath + filename))
        {
            System.IO.TextReader tr = new System.IO.StreamReader(filepath + filename);
            string filecontents = tr.ReadToEnd();
            tr.Close();

            // Read file and convert from 64basde string to bytes, to ascii
            byte[] temp = Convert.FromBase64String(filecontents.Trim());
            // The bytes decoded above are read as UTF-8, which matches WriteFile. Trim removed the
            // line break that WriteLine added. Text that is not valid Base64 makes the decode
            // throw, and nothing here catches it.
            filecontents = System.Text.Encoding.UTF8.GetString(temp);

            string returnvalue = "T~" + filecontents;
            return returnvalue;
        }
        
		return "F~nofile";
    }
    
    /// <summary>
    /// Overwrites the file with one line: the Base64 of UTF-8 "autologin:username:password", which
    /// OpenFile reverses. The fields are joined with ':' without escaping, so anything that later
    /// splits the text on ':' relies on no field containing one.
    /// </summary>
    public string WriteFile(string autologin)
    {	
        if(filepath == "")
		{
            return "F~nopath";
		}
			
        if(filename == "")
		{
			return "F~nofilename";
		}
        
        // StreamWriter creates the file or truncates an existing one; an I/O error here throws to
        // the caller instead of returning an "F~" text.
        System.IO.TextWriter tr = new System.IO.StreamWriter(filepath + filename);
                
		string strToWrite = autologin + ":" + username + ":" + password;
		
		byte[] temp = System.Text.Encoding.UTF8.GetBytes(strToWrite);
		string base64encoded = Convert.ToBase64String(temp);
        
        // write base64 string to file
        tr.WriteLine(base64encoded);
        
        tr.Close();
        
        // Success is judged only by the file existing after Close.
        if(System.IO.File.Exists(filepath + filename))
        {
            return "T~Write Successful";
        }
        else
        {
            return "F~Write Unsuccessful";
        }
    }

    //--------------------------------------- Create New User ----------------------------
    public string createUser()
    {
        // verify we have everything
		if (username == "")
		{			
			// The checks run in this order and stop at the first empty field, so with neither
			// username nor password set only "F~No Username set" is returned.
			return "F~No Username set"; 
		}

        if (password == "")
        {
			return "F~No Password set"; 
		}
        
        if (loginserver == "")
        {
			return "F~No login server detected"; 
		}
		
        if (lang == "")
        {
			return "F~No language set"; 
		}
		
        if (birthdate == "")
        {
			return "F~No birthdate set"; 
		}
		
        if (gender == "")
        {
			return "F~No gender set"; 
		}

        // build url to login server
        string hosturl = loginserver + create_script;
        // Every account field is sent as a separate query parameter, each escaped by UrlValue.
        hosturl = hosturl + "?username=" + UrlValue(username);
        hosturl = hosturl + "&password=" + UrlValue(password);
        hosturl = hosturl + "&lang=" + UrlValue(lang);
        hosturl = hosturl + "&birthdate=" + UrlValue(birthdate);
        hosturl = hosturl + "&gender=" + UrlValue(gender);

        // try to connect and retreive sessionid
        string data = "";
        // Stays the result if anything in the try throws. That includes a reply shorter than two
        // characters, because Substring(2) then fails.
        string returnvalue = "F~Socket connection error";

        try
        {
            // set request url
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

            // make the request, waiting for response,
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();

            System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

            // read the result
            data = sr.ReadToEnd();

            response.Close();

            // handle results
            string[] segs = data.Split(':');
            // The first field "0" means failure and anything else success, and the status digit
            // and its colon are dropped: "0:name taken" gives "F~name taken" and "1:ok" gives
            // "T~ok".
            if (segs[0] == "0")
            {
                returnvalue = "F~" + data.Substring(2);
            }
            else
            {
                returnvalue = "T~" + data.Substring(2);
            }

        }
        catch (Exception)
        {
        }

        // return
        return returnvalue;

    }

    //--------------------------------------- Login ----------------------------
    public string Login()
    {
        // verify we have everything
		if (username == "")
		{			
			return "F~No Username set"; 
		}
        if (password == "")
        {
			return "F~No Password set"; 
		}
        if (loginserver == "")
        {
			return "F~No login server detected"; 
        }
        
        // Unlike createUser, any exception here returns "F~Connection Error:" plus the full
        // exception text.
        try
        {
            // build url to login server
            string hosturl = loginserver + login_script;
            hosturl = hosturl + "?username=" + UrlValue(username);
            hosturl = hosturl + "&password=" + UrlValue(password);
            
            // try to connect and retreive sessionid
            string data = "";
            string returnvalue = "";

            // set request url
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

            // make the request, waiting for response,
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
            System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

            // read the result
            data = sr.ReadToEnd();

            response.Close();

            // handle results
            string[] segs = data.Split(':');
            if (segs[0] == "0")
            {
                returnvalue = "F~" + data.Substring(2);
            }
            else
            {
                // A success reply needs at least three fields. "1:42:abc" sets userid "42" and
                // sessionid "abc" and returns "T~42:abc". With fewer fields the index throws and
                // the catch below takes over.
                userid = segs[1];
                sessionid = segs[2];
                returnvalue = "T~" + data.Substring(2);
            }

            return returnvalue;
        }
        catch (Exception ex)
        {
            return "F~Connection Error:" + ex.ToString();
        }
	}

    //--------------------------------------- Logout ----------------------------
    public string Logout()
    {
        // verify we have everything
		if (userid == "")
		{			
			// Before Login, userid is still the constructor's "", so this check stops the call.
			// sessionid starts as null, not "", so the second check catches only an explicitly
			// emptied value.
			return "F~Unknown Userid error"; 
		}
        if (sessionid == "")
        {
			return "F~Unknown Sessionid error"; 
		}
        if (loginserver == "")
        {
			return "F~No login server detected"; 
        }

        try
        {
            // build url to login server
            string hosturl = loginserver + logout_script;
            hosturl = hosturl + "?userid=" + UrlValue(userid);
            hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
            
            // try to connect and retreive sessionid
            string data = "";
            string returnvalue = "";

            // set request url
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

            // make the request, waiting for response,
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
            System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

            // read the result
            data = sr.ReadToEnd();

            response.Close();

            // handle results
            if (data.Substring(0,1) == "1")
            {
                returnvalue = "T~" + data.Substring(2);
            }
            else
            {
                returnvalue = "F~" + data.Substring(2);
            }

            return returnvalue;
        }
        catch (Exception ex)
        {
            return "F~Connection Error:" + ex.ToString();
        }
    }

    //--------------------------------------- verifyUser ----------------------------

	public static string verifyUser(string verify_script, string username, string password)
	{
        // build url to login server
        string hosturl = verify_script + "?username=" + UrlValue(username);
        // Static: the full script URL comes in as verify_script, so loginserver and instance
        // fields are not used, and the username and password parameters hide the fields of the
        // same names.
        hosturl = hosturl + "&password=" + UrlValue(password);

        // try to connect and retreive sessionid
        string data = "";
        // Stays the result when the request, the read or Substring(2) throws.
        string returnvalue = "F~Socket connection error";

        try
        {
            // set request url
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

            // make the request, waiting for response,
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();

            System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

            // read the result
            data = sr.ReadToEnd();

            response.Close();

            // handle results
            string[] segs = data.Split(':');
            if (segs[0] == "0")
            {
                returnvalue = "F~" + data.Substring(2);
            }
            else
            {
                returnvalue = "T~" + data.Substring(2);
            }

        }
        catch (Exception)
        {
        }

        // return
        return returnvalue;
	}


    //--------------------------------------- get_chat_server ----------------------------

    public string get_chat_server(string oldsite, string website)
    {
        // The "F~" text shows how far the call got: "User not logged in" if the gate blocks,
        // "Socket connection error" if anything in the try throws, otherwise the server's own
        // reply.
        string returnvalue = "F~User not logged in";

        if(logged_in)
        {
            returnvalue = "F~Socket connection error";
            // build url to login server
            string hosturl = loginserver + getchatserver_script;
            hosturl = hosturl + "?userid=" + UrlValue(userid);
            hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
            hosturl = hosturl + "&website=" + UrlValue(website);
            hosturl = hosturl + "&oldsite=" + UrlValue(oldsite);

            // try to connect and retreive sessionid
            string data = "";

            try
            {
                // set request url
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

                // make the request, waiting for response,
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();

                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

                // read the result
                data = sr.ReadToEnd();

                response.Close();

                // handle results
                string[] segs = data.Split(':');
                if (segs[0] == "0")
                {
                    returnvalue = "F~" + data.Substring(2);
                }
                else
                {
                    returnvalue = "T~" + data.Substring(2);
                }

            }
            catch (Exception)
            {                
            }
        }

        return returnvalue;
    }

    //--------------------------------------- update_chat_connections ----------------------------

    public string update_chat_connections(string oldsite, string website)
    {
        string returnvalue = "F~User not logged in";

        if(logged_in)
        {
            returnvalue = "F~Socket connection error";
            // build url to login server
            string hosturl = loginserver + upchatconn_script;
            hosturl = hosturl + "?userid=" + UrlValue(userid);
            hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
            // Sends the same two values get_chat_server takes, under the names newactive and
            // oldactive; note the argument order is (oldsite, website).
            hosturl = hosturl + "&newactive=" + UrlValue(website);
            hosturl = hosturl + "&oldactive=" + UrlValue(oldsite);

            // try to connect and retreive sessionid
            string data = "";

            try
            {
                // set request url
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

                // make the request, waiting for response,
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();

                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

                // read the result
                data = sr.ReadToEnd();

                response.Close();

                // handle results
                string[] segs = data.Split(':');
                if (segs[0] == "0")
                {
                    returnvalue = "F~" + data.Substring(2);
                }
                else
                {
                    returnvalue = "T~" + data.Substring(2);
                }

            }
            catch (Exception)
            {                
            }
        }

        return returnvalue;
    }

    //--------------------------------------- get_users ----------------------------

    public string getUsers(string sitelist)
    {
        string returnvalue = "F~User not logged in";

        if(logged_in)
        {
            returnvalue = "F~Socket connection error";
            // build url to login server
            string hosturl = loginserver + getusers_script;
            hosturl = hosturl + "?userid=" + UrlValue(userid);
            hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
            // The list is sent exactly as given and escaped whole, so "a:b:" goes out as
            // "a%3Ab%3A".
            hosturl = hosturl + "&sitelist=" + UrlValue(sitelist);

            // try to connect and retreive sessionid
            string data = "";

            try
            {
                // set request url
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

                // make the request, waiting for response,
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();

                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

                // read the result
                data = sr.ReadToEnd();

                response.Close();

                // handle results
                string[] segs = data.Split(':');
                if (segs[0] == "0")
                {
                    returnvalue = "F~" + data.Substring(2);
                }
                else
                {
                    returnvalue = "T~" + data.Substring(2);
                }

            }
            catch (Exception)
            {                
            }
        }

        return returnvalue;

    }


    //--------------------------------------- send_chat_request ----------------------------
    public string send_chat_request(string recipient)
    {
        string returnvalue = "F~User not logged in";

        if(logged_in)
        {
            // Result stays this if the request, the read or Substring(2) throws.
            returnvalue = "F~Socket connection error";
            // build url to login server
            string hosturl = loginserver + sendchatrequest_script;
            hosturl = hosturl + "?userid=" + UrlValue(userid);
            hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
            hosturl = hosturl + "&recipient=" + UrlValue(recipient);
            
            // try to connect and retreive sessionid
            string data = "";

            try
            {
                // set request url
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

                // make the request, waiting for response,
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();

                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

                // read the result
                data = sr.ReadToEnd();

                response.Close();

                // handle results
                string[] segs = data.Split(':');
                if (segs[0] == "0")
                {
                    returnvalue = "F~" + data.Substring(2);
                }
                else
                {
                    returnvalue = "T~" + data.Substring(2);
                }

            }
            catch (Exception)
            {
            }
        }

        return returnvalue;
    }

    //--------------------------------------- get_chat_request ----------------------------
    public string get_chat_request()
    {
        // Returns the raw reply with no "T~" or "F~" prefix: a single space when not logged in, ""
        // when the request throws, otherwise the server text unchanged.
        string returnvalue = " ";

        if(logged_in)
        {
            // build url to login server
            string hosturl = loginserver + getchatrequest_script;
            hosturl = hosturl + "?userid=" + UrlValue(userid);
            hosturl = hosturl + "&sessionid=" + UrlValue(sessionid);
            
            // try to connect and retreive sessionid
            string data = "";

            try
            {
                // set request url
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(hosturl);

                // make the request, waiting for response,
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();

                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream());

                // read the result
                data = sr.ReadToEnd();

                response.Close();
            }
            catch (Exception)
            {
            }
            // Runs after the catch, so a failed request still replaces the one-space default with
            // "".
            returnvalue = data;
        }
        return returnvalue;
    }


}

}
