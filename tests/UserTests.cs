/*
 * Checks UserLevel.User against an in-memory store, which xUnit builds afresh with a new User for
 * each test. Tests write passwords through User, then read CurrentUser.User and the stored codes.
 * Login tests answer the login form with a timer that types a password and clicks a button once
 * the form is open. The order of calls matters: Initial runs before and after the passwords are
 * written.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UserLevel.Tests
{
    // One class: CurrentUser.User is static, so these tests must not run at once.
    public class UserTests
    {
        private readonly RuntimeAPI.MemoryRuntimeApi _store = new RuntimeAPI.MemoryRuntimeApi();
        private readonly User _user = new User();

        public UserTests()
        {
            _user.API = _store;
        }

        private void SetPasswords()
        {
            _user.Initial();
            _user.WritePasswordCode(RuntimeAPI.Level.Admin, "AD");
            _user.WritePasswordCode(RuntimeAPI.Level.PowerUser, "PU");
            // Running Initial again once both codes are set is expected to leave Operator, the
            // level the login tests start from.
            _user.Initial();
        }

        // Answers the dialog that Login() opens: types the password and clicks the button.
        private void LoginWith(string password, string button)
        {
            // A Forms timer fires on this thread's message loop, so it can answer the form only
            // while Login() keeps that loop running; it polls every 50 ms until the form exists.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.OfType<frmLogin>().FirstOrDefault();
                    if (form != null)
                    {
                        // Stopping first keeps later ticks from typing and clicking again while
                        // the form closes.
                        timer.Stop();
                        form.Controls["txtPwd"].Text = password;
                        ((Button)form.Controls[button]).PerformClick();
                    }
                };
                timer.Start();
                _user.Login();
            }
        }

        [Fact]
        public void InitialGivesTheHighestLevelWithoutPassword()
        {
            _user.Initial();
            Assert.Equal(RuntimeAPI.Level.Admin, CurrentUser.User);
            // Initial is also expected to move the store's version from its starting 0 to 100.
            Assert.Equal(100, _store.ReadVersion());

            _user.WritePasswordCode(RuntimeAPI.Level.Admin, "AD");
            _user.Initial();
            Assert.Equal(RuntimeAPI.Level.PowerUser, CurrentUser.User);

            _user.WritePasswordCode(RuntimeAPI.Level.PowerUser, "PU");
            _user.Initial();
            Assert.Equal(RuntimeAPI.Level.Operator, CurrentUser.User);
            // The Admin code written earlier must come through the later Initial calls unchanged.
            Assert.Equal(_user.CaculatePasswordCode("AD"), _user.ReadPasswordCode(RuntimeAPI.Level.Admin));
        }

        [Fact]
        public void WritePasswordCodeStoresTheComputedCode()
        {
            _user.WritePasswordCode(RuntimeAPI.Level.Admin, "AD");
            // Pins the exact code for "AD", so any change to how codes are computed fails here.
            Assert.Equal(new byte[] { 135, 8, 145, 255 }, _user.ReadPasswordCode(RuntimeAPI.Level.Admin));
        }

        [Theory]
        [InlineData("")]
        [InlineData("\0")]
        public void BlankPasswordGivesZeroCode(string password)
        {
            // An empty string and a lone NUL are both expected to give four zero bytes, the same
            // as a level the store never wrote.
            Assert.Equal(new byte[4], _user.CaculatePasswordCode(password));
        }

        [Theory]
        [InlineData("AD", RuntimeAPI.Level.Admin)]
        [InlineData("PU", RuntimeAPI.Level.PowerUser)]
        [InlineData("other", RuntimeAPI.Level.Operator)]
        public void LoginGivesTheLevelOfThePassword(string password, RuntimeAPI.Level expected)
        {
            // "other" matches neither stored code, so Operator is expected.
            SetPasswords();
            LoginWith(password, "btLogin");
            Assert.Equal(expected, CurrentUser.User);
        }

        [Theory]
        [InlineData("", "btLogin")]
        [InlineData("AD", "btCancel")]
        public void EmptyPasswordOrCancelKeepsTheLevel(string password, string button)
        {
            SetPasswords();
            // Logging in as PowerUser first makes a kept level differ from the Operator that
            // SetPasswords leaves.
            LoginWith("PU", "btLogin");
            LoginWith(password, button);
            Assert.Equal(RuntimeAPI.Level.PowerUser, CurrentUser.User);
        }

        [Fact]
        public void LogoutAfterLoginGivesOperator()
        {
            SetPasswords();
            LoginWith("AD", "btLogin");
            _user.Logout();
            Assert.Equal(RuntimeAPI.Level.Operator, CurrentUser.User);
        }
    }
}
