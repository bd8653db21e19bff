/*
 * Pairs a login name with its password and treats accounts with the same name as equal, so hashed
 * collections keep at most one entry per name.
 */
namespace PhoneSearcher
{
    class Account
    {
        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        string password;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public Account(string name, string password)
        {
            this.name = name;
            this.password = password;
        }

        public override string ToString()
        {
            return name + ":" + password;
        }

        /// <summary>
        /// The password is ignored here, matching GetHashCode, which hashes only the name and
        /// therefore throws if the name is null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Account)
            {
                Account acc = obj as Account;
                if (acc.Name == this.name)
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return name.GetHashCode();
        }
    }
}
