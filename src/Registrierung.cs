/*
 * Checks the program licence against a machine key built from the first processor's ID and the
 * first baseboard's serial number, read through WMI. ErmittleRegisterKey hashes both with MD5 into
 * 32 lowercase hex digits and caches them in mRegisterKey for the process. PruefeLizensierung
 * reads the first line of kinoposter.lic in the user's application data folder, requires it to be
 * hex, chooses one of four coding strings by the tenth digit of the machine key, XORs machine key
 * and coding string digit by digit and compares the result with the file, ignoring case.
 * SaveLicenseKey writes that file.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.IO;

namespace Kinoposter
{
    static class Registrierung
    {
        private static string mRegisterKey;

        private static string GetCPUId()
        {
            string cpuInfo = String.Empty;

            ManagementClass mc = new ManagementClass("Win32_Processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (cpuInfo == String.Empty)
                {// only return cpuInfo from first CPU
                    // Only the first processor's ID is kept; later instances are skipped.
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
            }
            return cpuInfo;
        }

        private static string GetMotherBoardID()
        {
            ManagementClass mangnmt = new ManagementClass("Win32_BaseBoard");
            ManagementObjectCollection mcol = mangnmt.GetInstances();
            ManagementObjectCollection.ManagementObjectEnumerator en = mcol.GetEnumerator();
            // Takes the serial number of the first baseboard instance only.
            en.MoveNext();
            return ((ManagementObject)en.Current).Properties["SerialNumber"].Value.ToString();
        }

        private static void ErmittleRegisterKey()
        {
            string rohKey = GetCPUId() + GetMotherBoardID();
            MD5 md5 = MD5.Create();//create a MD5 object
            // The bytes of the combined string depend on Encoding.Default.
            byte[] buffer = md5.ComputeHash(Encoding.Default.GetBytes(rohKey));//create a 128 bit byte array 
            StringBuilder sb = new StringBuilder();
            for (int ibuffer = 0; ibuffer < buffer.Length; ibuffer++)
            {
                // "x2" gives two lowercase hex digits per byte, so the 16-byte hash becomes 32
                // characters.
                sb.Append(buffer[ibuffer].ToString("x2"));// convert byte array in hexadecimal string
            }
            mRegisterKey = sb.ToString();
        }

        private static bool PruefeLizensierung()
        {
            // holt sich den RegisterKey
            string registerKey = RegisterKey;
            // holt sich den Lizenz-Key aus der Kinoposter-Lizenz-Datei im Windows-Benutzerprofil
            string verschluesselterKey;
            string codierKey = "";
            string rueckgabe;
            string licenseFile = Application.UserAppDataPath + "\\kinoposter.lic";
            try
            {
                FileStream file = new FileStream(licenseFile, FileMode.Open);
                StreamReader sr = new StreamReader(file);
                // Only the first line counts; a missing or unreadable file returns false.
                verschluesselterKey = sr.ReadLine();
                sr.Close();
            }
            catch
            {
                return false;
            }

            // überprüfe, dass verschluesselterKey nur aus hexadezimalen Zeichen besteht
            try
            {
                // Each character must parse as a hex digit or the check returns false; an empty
                // file gives null, whose Length throws inside this try and also returns false.
                for (int i = 0; i < verschluesselterKey.Length; i++)
                {
                    int ziffernwert = int.Parse(verschluesselterKey[i].ToString(), System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch
            {
                return false;
            }

            // Codierungs-String erzeugen
            int positionIndex = int.Parse(registerKey[9].ToString(), System.Globalization.NumberStyles.HexNumber);
            if (positionIndex >= 0 & positionIndex <= 3)
            {
                codierKey = "<CODIER_KEY_1>";
            }
            if (positionIndex >= 4 & positionIndex <= 7)
            {
                codierKey = "<CODIER_KEY_2>";
            }
            if (positionIndex >= 8 & positionIndex <= 11)
            {
                codierKey = "<CODIER_KEY_3>";
            }
            if (positionIndex >= 12 & positionIndex <= 15)
            {
                codierKey = "<CODIER_KEY_4>";
            }

            // hole aus RegisterKey, verschluesselterKey und codierKey die Rückgabe 
            rueckgabe = "";
            for (int i = 0; i < 32; i++)
            {
                // Each coding string is read as 32 hex digits, one per position of the machine
                // key.
                int zwReg = int.Parse(registerKey[i].ToString(), System.Globalization.NumberStyles.HexNumber);
                int zwCOD = int.Parse(codierKey[i].ToString(), System.Globalization.NumberStyles.HexNumber);
                // XOR of two hex digit values is again one hex digit, e.g. 7 ^ 12 = 0111 ^ 1100 =
                // 1011, written "b".
                rueckgabe += string.Format("{0:x}", zwReg ^ zwCOD);
            }
            // A file key of any length other than 32 digits can never match.
            return verschluesselterKey.ToLower() == rueckgabe.ToLower();
        }

        #region public

        public static void SaveLicenseKey(string licenseKey)
        {
            string licenseFile = Application.UserAppDataPath + "\\kinoposter.lic";
            // FileMode.Create overwrites an existing licence file.
            FileStream file = new FileStream(licenseFile, FileMode.Create);
            StreamWriter sw = new StreamWriter(file);
            sw.WriteLine(licenseKey);
            sw.Close();
        }

        /// <summary>
        /// Gibt true zurück, wenn die Kinoposter-Version lizensiert ist
        /// Ob die Version tatsächlich lizensiert ist wird überprüft anhand des Registrierungskeys im Windows-Benutzerprofil
        /// </summary>
        public static bool IstLizensiert
        {
            get
            {
                // Reads the licence file again on every access.
                return PruefeLizensierung();
            }
        }

        public static string RegisterKey
        {
            get
            {
                // The machine key is computed on first use and cached afterwards.
                if (mRegisterKey == null)
                {
                    ErmittleRegisterKey();
                }
                return mRegisterKey;
            }
        }

        #endregion

    }
}
