using AndroidStandIn;
using PhoneHost;
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// A phone with the app launched against the backend stand-in, driven by the phone's commands.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected const string Email = "ann@example.com";
        protected const string Password = "CoolBreeze7";

        private PhoneSession _session;

        /// <summary>
        /// Started on first use, so the phone's UI loop belongs to the thread the test runs on.
        /// </summary>
        protected PhoneSession Session => _session ??= PhoneSession.Start();
        protected Phone Phone => Session.Phone;
        protected string Screen => Phone.ScreenText();

        /// <summary>
        /// Runs a phone command and returns the screen after it.
        /// </summary>
        protected string Run(string command) => Session.Run(command);

        /// <summary>
        /// Lets the app run until the screen shows the text.
        /// </summary>
        protected string WaitFor(string text, int seconds = 15)
        {
            Phone.Loop.RunUntil(() => Screen.Contains(text), TimeSpan.FromSeconds(seconds));
            var screen = Screen;
            Assert.True(screen.Contains(text), $"expected \"{text}\" on the screen:\n{screen}");
            return screen;
        }

        protected void LogIn(string email = Email, string password = Password)
        {
            Run("tap LOG IN");
            Run($"type Username {email}");
            Run($"type Password {password}");
            Run("tap Login");
        }

        protected void OpenFromMenu(string item)
        {
            Run("tap menu");
            Run($"tap {item}");
        }

        /// <summary>
        /// Logs the seeded user in, refuses the text-message offer, and waits for the Devices tab.
        /// </summary>
        protected void LogInToHome()
        {
            LogIn();
            WaitFor("Get text notifications!");
            Run("answer Close");
            WaitFor("Window AC");
        }

        /// <summary>
        /// The last word of the latest mail the servers sent to the address (a code or password).
        /// </summary>
        protected string MailedCode(string to)
        {
            lock (Session.Backend.State.Sync)
            {
                return Session.Backend.State.Outbox.Last(m => m.To == to).Text.Split(' ').Last();
            }
        }

        /// <summary>
        /// Changes the backend stand-in's state under its lock.
        /// </summary>
        protected void Change(Action<Backend.BackendState> change)
        {
            lock (Session.Backend.State.Sync)
            {
                change(Session.Backend.State);
            }
        }

        /// <summary>
        /// Reads the seeded user's account in the backend stand-in under its lock.
        /// </summary>
        protected T Read<T>(Func<Backend.Account, T> read)
        {
            lock (Session.Backend.State.Sync)
            {
                return read(Session.Backend.State.FindAccount(Email));
            }
        }

        public void Dispose() => _session?.Dispose();
    }
}
