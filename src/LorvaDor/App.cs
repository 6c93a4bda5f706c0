/*
 * Holds application-wide static state and helpers: Spanish display names for the event and
 * file-type enums, paths and addresses, the signed-in user, and a phone-type table built on first
 * use. login runs a modal loop over the Login form, looks up active users by email through
 * OUSER.getObjects, and keeps only those whose stored password checkPassword accepts; the first of
 * these becomes CurrentUser. checkPassword compares PBKDF2 strings made by hashPassword, and as a
 * side effect it rewrites a plain-text stored password into hashed form and saves it. getPhoneType
 * fills PhoneTypes through loadPhoneTypes on first use and reads from it afterwards.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using AppLogic.Forms;
using SytaVio.Web.MySQL;

namespace LorvaDor
{
    /// <summary>
    /// This Class have the functions to manage the Main Application.
    /// </summary>
    public class App
    {
        /// <summary>
        /// Members start at 1, so default(EventType), which is 0, is not a member, and getEventName
        /// maps it to an empty string.
        /// </summary>
        public enum EventType
        {
            News = 1,
            Notice = 2,
            Event = 3
        }

        public enum MIMERAFileType
        {
            Agreements = 1,
            Sessions = 2,
            Resolutions = 3
        }

        /// <summary>
        /// Nombre del tipo de evento
        /// </summary>
        public static string getEventName(EventType type)
        {
            // Maps each member to its Spanish display label. Any other value, such as (EventType)0
            // or (EventType)4, falls to default and yields an empty string.
            switch (type){
                case EventType.News:
                    return "Noticia";

                case EventType.Notice:
                    return "Aviso";

                case EventType.Event:
                    return "Evento";

                default:
                    return string.Empty;
            }

            
        }

        /// <summary>
        /// Same mapping as getEventName, for MIMERAFileType; values outside 1 to 3 give an empty
        /// string.
        /// </summary>
        public static string getMIMERAFileName(MIMERAFileType type)
        {
            switch (type)
            {
                case MIMERAFileType.Agreements:
                    return "Acuerdo";

                case MIMERAFileType.Resolutions:
                    return "Resolución";

                case MIMERAFileType.Sessions:
                    return "Sesión";

                default:
                    return string.Empty;
            }


        }


        /// <summary>
        /// Application Actual User
        /// </summary>
        public static OUSER CurrentUser;

        /// <summary>
        /// Data Path
        /// </summary>
        /// <returns></returns>
        public static string DataPath = Path.Combine(Application.StartupPath, "data");

        public static string FtpUser = "demo_user";
        public static string FtpPassword = "PASSWORD_PLACEHOLDER";

        public static string WebUrl = "http://portal.example/data/";
        public static string FtpRoot = "ftp://portal.example/data/";

        public static OROL CurrentRol;

        /// <summary>
        /// Keyed by ID_PHONE_TYPE and holding OPHONE_TYPE values. It stays null until the first
        /// loadPhoneTypes call, and getPhoneType uses that null to decide when to load.
        /// </summary>
        public static Hashtable PhoneTypes;


        /// <summary>
        /// Inicializa la Aplicacion.
        /// <param name="id_company">ID de la Empresa</param>
        /// <param name="id_store">ID de la Tienda</param>
        /// </summary>
        /// <returns>Estado</returns>
        public static bool init(string id_company, string id_store)
        {
            try
            {
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Doubles each backslash and each single quote, so that they are read as literal
        /// characters inside the quoted string login builds; for example it's becomes it''s. A null
        /// value becomes an empty string.
        /// </summary>
        private static string escapeValue(string value)
        {
            if (value == null)
                return string.Empty;

            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public static bool login()
        {
            Login frm = new Login();
            
            // Loops until a user matches or the dialog closes with anything but OK. When no user
            // matches, the dialog is shown again.
            for (bool stop = false; !stop; )
            {
                
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Several active rows may share the email, and FindAll tests each of them.
                    // While filtering, checkPassword may rewrite and save a plain-text password
                    // for any of those rows.
                    List<OUSER> _List = OUSER.getObjects("where active=1 and email='" + escapeValue(frm.User) + "'");
                    _List = _List.FindAll(u => checkPassword(u, frm.Password));

                    if (_List.Count > 0)
                    {
                        // Cargo la información del Usuario Activo
                        App.CurrentUser = _List[0];

                        return true;
                    }
                }
                else
                {
                    // Only reached when the dialog is not confirmed; the message below is then
                    // shown and false returned.
                    break;
                }
            }

            MessageBox.Show("no");

            return false;
        }

        /// <summary>
        /// A password is stored as "PBKDF2:" + salt + ":" + hash (Base64; SHA-256, 100000 rounds).
        /// </summary>
        private static string hashPassword(string password, byte[] salt)
        {
            // With the 16-byte salt from checkPassword and a 32-byte key, the parts take 24 and 44
            // Base64 characters, so a stored value is 76 characters long. Base64 has no colon, so
            // the three parts split cleanly on ':'.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
                return "PBKDF2:" + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
        }

        /// <summary>
        /// Checks the password against the user's stored hash. A password still stored as plain text
        /// (put in by hand) is compared as it is and, when it matches, replaced by its hash.
        /// </summary>
        private static bool checkPassword(OUSER user, string password)
        {
            string[] parts = user.PASSWORD.Split(':');
            // A hashed value is recognised by exactly three colon-separated parts led by PBKDF2.
            // The password is hashed again with the stored salt and the whole strings are
            // compared. A malformed salt part makes Convert.FromBase64String throw
            // FormatException, which propagates out of login.
            if (parts.Length == 3 && parts[0] == "PBKDF2")
                return hashPassword(password, Convert.FromBase64String(parts[1])) == user.PASSWORD;
            // Any other stored value is treated as plain text and compared exactly, case included.
            // A plain password such as a:b splits into two parts and lands here.
            if (user.PASSWORD != password)
                return false;

            // Each rewrite draws a fresh random 16-byte salt. The hash replaces the plain text in
            // the record, and update() saves it before true is returned, so the next login takes
            // the hashed branch above.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            user.PASSWORD = hashPassword(password, salt);
            user.update();
            return true;
        }

        public static void loadPhoneTypes()
        {
         
            // Replaces any earlier table. Hashtable.Add throws ArgumentException if two rows share
            // an ID_PHONE_TYPE.
            PhoneTypes = new Hashtable();

            List<OPHONE_TYPE> phoneTypes = OPHONE_TYPE.getObjects(string.Empty);
            foreach (OPHONE_TYPE item in phoneTypes)
            {
                PhoneTypes.Add(item.ID_PHONE_TYPE, item);
            }

            
        }

        public static string getPhoneType(int typeID)
        {

            // Loads the table on first use. In both branches, an ID missing from the table yields
            // null from the Hashtable indexer, so reading TYPE_NAME throws NullReferenceException.
            if (PhoneTypes == null)
            {
                loadPhoneTypes();

                return ((OPHONE_TYPE)PhoneTypes[typeID]).TYPE_NAME;
            }
            else
            {
                return ((OPHONE_TYPE)PhoneTypes[typeID]).TYPE_NAME;
            }
        }
    }
}
