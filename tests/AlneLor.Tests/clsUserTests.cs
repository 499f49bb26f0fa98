/*
 * Runs clsUser's account calls against the server address that Bar supplies, and expects each
 * reply string to start with "T~" on success and "F~" on refusal. NewClsUser builds every user the
 * same way, so each password can be rebuilt from the name.
 */
using Xunit;

namespace AlneLor.Tests
{
    // clsUser called as a library, against the stand-in server
    public class clsUserTests
    {
        /// <summary>
        /// The password is "pw" plus the name, so a user "abc" gets "pwabc". The verify test counts
        /// on Bar's users matching this rule.
        /// </summary>
        static clsUser NewClsUser(string username)
        {
            clsUser user = new clsUser();
            user.username = username;
            user.password = "pw" + username;
            user.loginserver = Bar.LoginServer;
            user.lang = "EN";
            user.birthdate = "2000-01-01";
            user.gender = "M";
            return user;
        }

        [Fact]
        public void CreateLoginAndLogout()
        {
            // NewName is used here, not NewUser, because createUser must succeed for this name.
            clsUser user = NewClsUser(Bar.NewName());
            Assert.StartsWith("T~", user.createUser());
            Assert.StartsWith("T~", user.Login());
            Assert.NotEqual("", user.userid);
            Assert.NotEqual("", user.sessionid);
            Assert.StartsWith("T~", user.Logout());
        }

        [Fact]
        public void VerifyUserChecksTheNameAndThePassword()
        {
            string name = Bar.NewUser();
            Assert.StartsWith("T~", clsUser.verifyUser(Bar.LoginServer + "lg_verify.php", name, "pw" + name));
            // A wrong password and a name with "x" appended must both be refused.
            Assert.StartsWith("F~", clsUser.verifyUser(Bar.LoginServer + "lg_verify.php", name, "wrong"));
            Assert.StartsWith("F~", clsUser.verifyUser(Bar.LoginServer + "lg_verify.php", name + "x", "pw" + name));
        }

        [Fact]
        public void RefusalsComeBackAsFailures()
        {
            // createUser and Login both return this exact string for an empty username.
            Assert.Equal("F~No Username set", NewClsUser("").createUser());
            Assert.Equal("F~No Username set", NewClsUser("").Login());

            string name = Bar.NewUser();
            // Creating an account for a name that is already taken must fail.
            Assert.StartsWith("F~", NewClsUser(name).createUser());
            clsUser wrong = NewClsUser(name);
            wrong.password = "wrong";
            Assert.StartsWith("F~", wrong.Login());
        }

        // The bar clears its user on this: once the session is gone the login server's calls fail, and the bar counts them
        [Fact]
        public void CallsAfterLogoutAreRefused()
        {
            clsUser user = Bar.LoggedIn(Bar.NewUser(), "www.loggedout.example");
            Assert.StartsWith("T~", user.Logout());
            Assert.StartsWith("F~", user.getUsers("www.loggedout.example:"));
            // get_chat_request shows failure with a leading "0", not "F~".
            Assert.StartsWith("0", user.get_chat_request());
            Assert.StartsWith("F~", user.get_chat_server("", "www.loggedout.example"));
        }
    }
}
