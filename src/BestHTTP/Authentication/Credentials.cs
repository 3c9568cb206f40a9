/*
 * Immutable record of an authentication type, user name and password, set once in a constructor.
 * The two-argument constructor passes to the three-argument one with the type fixed at Unknown.
 */
namespace BestHTTP.Authentication
{
    public sealed class Credentials
    {
        public AuthenticationTypes Type { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }

        public Credentials(string userName, string password)
            : this(AuthenticationTypes.Unknown, userName, password)
        { }

        public Credentials(AuthenticationTypes type, string userName, string password)
        {
            this.Type = type;
            this.UserName = userName;
            this.Password = password;
        }
    }
}
