using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Business.SystemData;
using Global;

namespace ConsoleDBAccess
{
    /// <summary>
    /// The users in tabUser of &lt;userdata&gt;Settings/UserSetting.db. Passwords are stored as their md5 text.
    /// </summary>
    public class UserSettingDBAccess
    {
        public static string dbPath = Global.Environment.Instance.userdataFolderPath
            + "Settings" + Path.DirectorySeparatorChar + "UserSetting.db";

        private static UserSettingDBAccess instance = null;

        public static UserSettingDBAccess Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UserSettingDBAccess();
                }
                return instance;
            }
        }

        /// <summary>
        /// The program starts without a login: until one sets another user, it runs as the
        /// database's administrator (the first Engineer user).
        /// </summary>
        private UserSettingDBAccess()
        {
            if (string.IsNullOrEmpty(Global.Environment.Instance.loginUserName))
            {
                DataTable dt = query("SELECT LoginUserName FROM tabUser WHERE LoginVellabexType = @type ORDER BY LoginUserId LIMIT 1;",
                    new SQLiteParameter("@type", (object)(int)UserType.Engineer));
                if (dt != null && dt.Rows.Count > 0)
                {
                    Global.Environment.Instance.loginUserName = dt.Rows[0]["LoginUserName"].ToString();
                }
            }
        }

        /// <summary>
        /// The users of the given type and of the types below it (a higher code), or null when the database cannot be read.
        /// </summary>
        public DataTable GetUserSystemSetting(UserType type)
        {
            return query("SELECT LoginUserId, LoginUserName, LoginUserPW, LoginVellabexType, SysLoginUserCreateDateTime, SysLastestLoginDateTime "
                + "FROM tabUser WHERE LoginVellabexType >= @type ORDER BY LoginUserId;",
                new SQLiteParameter("@type", (int)type));
        }

        /// <summary>
        /// The user with this id, or null when there is none.
        /// </summary>
        public SystemSetting GetSingleUserSystemSettingById(string id)
        {
            DataTable dt = query("SELECT LoginUserId, LoginUserName FROM tabUser WHERE LoginUserId = @id;",
                new SQLiteParameter("@id", id));
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            SystemSetting user = new SystemSetting();
            user.SysLoginUserId = dt.Rows[0]["LoginUserId"].ToString();
            user.SysLoginUserName = dt.Rows[0]["LoginUserName"].ToString();
            return user;
        }

        public bool IsExistUserName(string name)
        {
            DataTable dt = query("SELECT LoginUserId FROM tabUser WHERE LoginUserName = @name;",
                new SQLiteParameter("@name", name));
            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Adds a user; false when the name is taken.
        /// </summary>
        public bool AddUserSystemSetting(UserType type, string name, string password)
        {
            if (IsExistUserName(name))
            {
                return false;
            }
            exec("INSERT INTO tabUser (LoginUserName, LoginUserPW, LoginVellabexType, SysLoginUserCreateDateTime, SysLastestLoginDateTime) "
                + "VALUES (@name, @pw, @type, @created, '');",
                new SQLiteParameter("@name", name),
                new SQLiteParameter("@pw", md5(password)),
                new SQLiteParameter("@type", (int)type),
                new SQLiteParameter("@created", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            return true;
        }

        public bool UpdateUserSystemSetting(string id, string password)
        {
            return exec("UPDATE tabUser SET LoginUserPW = @pw WHERE LoginUserId = @id;",
                new SQLiteParameter("@pw", md5(password)),
                new SQLiteParameter("@id", id)) > 0;
        }

        public bool DeleteUserSystemSetting(string id)
        {
            return exec("DELETE FROM tabUser WHERE LoginUserId = @id;",
                new SQLiteParameter("@id", id)) > 0;
        }

        /// <summary>
        /// The md5 of the text's UTF-8 bytes as 32 lower-case hex digits.
        /// </summary>
        public string md5(string text)
        {
            using (MD5 hash = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// A salted PBKDF2 (HMAC-SHA256, 10000 rounds) of the text: a new random 16-byte salt and
        /// the 32-byte hash, as "salt:hash" in base64.
        /// </summary>
        public string saltedHash(string text)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(text, 16, 10000, HashAlgorithmName.SHA256))
            {
                return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        private static DataTable query(string sql, params SQLiteParameter[] parameters)
        {
            return new DatabaseAdapter.DatabaseAdapter().getTable(dbPath, sql, parameters);
        }

        private static int exec(string sql, params SQLiteParameter[] parameters)
        {
            return new DatabaseAdapter.DatabaseAdapter().exec(dbPath, sql, parameters);
        }
    }
}
