/*
 * Validates licensing data kept in a database, where activation codes and stored day counters are
 * Base64 AES ciphertexts that Decrypt turns back into digit strings. CheckLicenseStatus reads the
 * customer code, the activation code and the last-seen day count from the database.
 * ValidateActivationCode then checks the decrypted code's customer prefix, a hardware ID built by
 * GenerateHardwareId, and an expiry day count measured from a fixed base date. DaysElapsed is the
 * state they share: it is loaded before validation, raised to today by a passing check and written
 * back, so a clock set earlier than the last recorded day fails. CheckTrialValid and the
 * install-date helpers apply the same day-count scheme to other ex_Param rows.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using ValdaLor.EasyLock;
using WX7nZ85DTpesRBbme1P;
using g9BNZX2KpOvKlUAxp26;
using ValdaLor.Controls;

namespace App.Licensing
{
    internal partial class LicenseManager
    {
        /// <summary>
        /// Passphrase passed to the constructor; ValidateActivationCode decrypts activation codes
        /// with it, so a code encrypted under any other passphrase fails as Not_Match.
        /// </summary>
        private string m_licenseFile;

        /// <summary>
        /// Set by CheckLicenseStatus to the customer code it reads from the database; stays empty
        /// until that read succeeds.
        /// </summary>
        public string wordLicense = "";
        /// <summary>
        /// Base date plus the decoded expiry day count; CheckLicenseStatus resets it to the current
        /// time before validating, so a mismatching code leaves it at that time.
        /// </summary>
        public DateTime ExpiryDate;
        /// <summary>
        /// Set to true only when the decoded expiry field equals the permanent sentinel; nothing
        /// here resets it to false.
        /// </summary>
        public bool IsPermanent;
        /// <summary>
        /// Highest day count since the base date seen so far; CheckLicenseStatus loads it from the
        /// database, ValidateActivationCode rejects any current day below it and raises it to
        /// today, and the OK branch writes it back.
        /// </summary>
        public int DaysElapsed;

        /// <summary>
        /// Static, so all instances share it; it holds the hardware ID from the most recent
        /// GenerateHardwareId call and is empty before the first call.
        /// </summary>
        public static string GeneratedKey = "";

        public LicenseManager(string lFile)
        {
            m_licenseFile = lFile;
        }

        /// <summary>
        /// Wraps Decrypt so every failure, from malformed Base64 to a wrong passphrase, surfaces as
        /// one plain Exception carrying a table message; both callers catch it and report a
        /// mismatch.
        /// </summary>
        private static string DecryptOrThrow(string cipherText, string key)
        {
            try
            {
                return Decrypt(cipherText, key);
            }
            catch
            {
                throw new Exception(StringTable2.StringTable.Lookup2(1883453594 ^ 1883405616));
            }
        }

        /// <summary>
        /// to check is the license correct?
        /// </summary>
        /// <param name="license"></param>
        /// <param name="customer"></param>
        /// <returns></returns>
        /// 0->NOTMATCH
        /// 1->Computer ID not match
        /// 2->customer not match
        /// 3->TimeOut
        /// 4->TimeOut ,But can extend!
        /// 5->OK.
        /// 
        public ActivationResult ValidateActivationCode(String license, String customer)
        {
            // A well-formed code is exactly 64 characters of Base64 text; any other length fails
            // before any decryption work.
            if (license.Length != 64)
            {
                return ActivationResult.Not_Match;
            }

            // Codes carry '-' where Base64 uses '+', so it is restored before decoding; '-' is not
            // a Base64 character, so without this step FromBase64String would throw.
            license = license.Replace("-", "+");
            //
            string license2;
            try
            {
                // A wrong passphrase or damaged text lands in the catch and is reported as
                // Not_Match rather than as an error.
                license2 = DecryptOrThrow(license, m_licenseFile);
            }
            catch
            {
                return ActivationResult.Not_Match;
            }

            // The plaintext layout is 37 digits: positions 0 to 6 hold the customer code, 7 to 11
            // the expiry day count, and 12 to 36 the hardware ID.
            if (license2.Length != 37)
            {
                return ActivationResult.Not_Match;
            }

            // Any non-digit character gives Not_Match, which also guarantees that the int.Parse of
            // the expiry field below cannot fail.
            if (!System.Text.RegularExpressions.Regex.IsMatch(license2, "^[0-9]+$"))
            {
                return ActivationResult.Not_Match;
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(license2.Substring(0, 12), "^[0-9]+$"))
            {
                return ActivationResult.Not_Match;
            }


            // The customer is checked before the hardware and expiry fields, so a code issued to
            // another customer reports uniq_number_Not_Match even when the machine also differs.
            if (customer != license2.Substring(0, 7))
            {
                return ActivationResult.uniq_number_Not_Match;
            }

            // The last 25 characters must equal this machine's ID exactly; GenerateHardwareId pads
            // to at least 25 characters, which is 37 minus 12.
            if (license2.Substring(12) != GenerateHardwareId())
            {
                return ActivationResult.computer_Not_Match;
            }

            DateTime beginDate = new DateTime(2015, 1, 1);
            // Subtracting tick counts gives whole days since the base date, the same value as
            // (DateTime.Now - beginDate).Days.
            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);
            //
            int expireDay = int.Parse(license2.Substring(7, 5));
            // The sentinel marks a permanent code: it returns OK before the clock checks, so
            // DaysElapsed stays as loaded and IsPermanent is set.
            if (expireDay == 87654)
            {
                ExpiryDate = beginDate.AddDays(expireDay);
                IsPermanent = true;
                return ActivationResult.OK;
            }

            int today = ts.Subtract(new TimeSpan(beginDate.Ticks)).Days;


            // A current day before the base date, or before the last recorded day, means the clock
            // went backwards; for example, DaysElapsed 3000 with today at 2990 returns Expired.
            if (today < 0 || today < DaysElapsed)
            {
                return ActivationResult.Expired;
            }
            // CheckLicenseStatus saves this advanced value on OK, so the next run compares the
            // clock against today.
            DaysElapsed = today;
            //
            ExpiryDate = beginDate.AddDays(expireDay);
            // A code past expiry but otherwise valid returns Expired_but_Extend; for example, an
            // expiry field of 03650 with today at day 3700 lands here, while today at day 3600
            // returns OK.
            if (ExpiryDate < DateTime.Now)
            {
                return ActivationResult.Expired_but_Extend;
            }
            return ActivationResult.OK;
        }


        /// <summary>
        /// get the computer unique number
        /// </summary>
        /// <returns></returns>
        public static string GenerateHardwareId()
        {
            // Takes the first processor's ProcessorId, strips one table substring and parses the
            // rest as hexadecimal; parsing throws if anything but hex digits remains.
            string processorId = GetCPUID().Replace(StringTable2.StringTable.Lookup2(1348571757 ^ 1348582105), "");
            // Digit pairs of the value are expanded through DigitPairs and the joined text is
            // parsed back as a decimal Int128, so the table entries must combine into digits that
            // fit that type.
            Int128 scrambled = Int128.Parse(ScrambleDigits(Int128.Parse(processorId, NumberStyles.HexNumber)));
            // In base 37 any Int128 magnitude needs at most 25 digits, plus a sign prefix for
            // negative values.
            string computerid = ToRadixString(scrambled, 37);
            // Shorter results are padded at the end with a table string until they reach 25
            // characters, so the ID fills the 25-character tail of an activation code.
            while (computerid.Length < 25)
            {
                computerid += StringTable2.StringTable.Lookup2(1348571757 ^ 1348523067);
            }
            GeneratedKey = computerid;
            return computerid;
        }

        /// <summary>
        /// Reads the value two decimal digits at a time from the low end for 20 rounds, which
        /// covers its lowest 40 digits; each pair picks one DigitPairs entry and the entries are
        /// concatenated in that order.
        /// </summary>
        private static string ScrambleDigits(Int128 value)
        {
            string result = "";
            for (int i = 0; i < 20; i++)
            {
                long pair = (long)(value % (Int128)100);
                value /= (Int128)100;
                // Pairs 0 to 9 use entries 100 to 109, except in the last round, which uses
                // entries 0 to 9; for example, 1234 gives DigitPairs[34], then DigitPairs[12],
                // then DigitPairs[100] for rounds 2 to 18, and DigitPairs[0] in round 19.
                if (pair < 10L && i < 19)
                {
                    result += DigitPairs[100L + pair];
                }
                else
                {
                    result += DigitPairs[pair];
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a value to text in the given radix, taking digit characters by index from a
        /// table string; the radix must be at least 2 and no more than the length of a second table
        /// string.
        /// </summary>
        public static string ToRadixString(Int128 value, int radix)
        {
            if (radix < 2 || radix > StringTable2.StringTable.Lookup2(742088190 ^ 742004790).Length)
            {
                throw new ArgumentException(StringTable2.StringTable.Lookup2(-2028777786 >> 6 ^ -31651027) + StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731671751).Length.ToString());
            }

            // For zero the loop below would never run and would yield an empty string, so a table
            // string is returned instead.
            if (value == (Int128)0)
            {
                return StringTable2.StringTable.Lookup2(-466206838 ^ -466208682);
            }

            // The buffer is filled from its end, so digits come out most significant first without
            // a reversal step.
            int index = 63;
            Int128 rest = value;
            if (rest < (Int128)0)
            {
                // The loop works on the magnitude; the sign is added back as a table prefix once
                // the digits are built.
                rest *= (Int128)(-1);
            }

            char[] buffer = new char[64];
            while (rest != (Int128)0)
            {
                // For example, 38 in radix 37 gives remainder 1 and then 1, so the result is the
                // character at index 1 twice.
                int digit = (int)(rest % (Int128)radix);
                buffer[index--] = StringTable2.StringTable.Lookup2(-1725192970 ^ -1725243074)[digit];
                rest /= (Int128)radix;
            }

            // Only the filled tail is taken, because index points one slot before the first digit
            // written.
            string result = new string(buffer, index + 1, 64 - index - 1);
            if (value < (Int128)0)
            {
                result = StringTable2.StringTable.Lookup2(-2012406903 ^ -2012400835) + result;
            }
            return result;
        }

        /// <summary>
        /// Builds a text fingerprint from Win32_Processor by joining the CPU ID, UUID and OSKey
        /// with underscores. Each property read has its own empty catch, so a missing property
        /// leaves that part empty, and with several processors the last one's values win.
        /// </summary>
        public static string GetHardwareFingerprint()
        {
            string CPUId = "";
            string MACAddress = "";
            string HD = "";

            ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            ManagementObjectCollection queryCollection = query.Get();
            foreach (ManagementObject manObj in queryCollection)
            {
                try
                {
                    CPUId = manObj["ProcessorId"].ToString();
                }
                catch
                {
                }

                try
                {
                    MACAddress = manObj["UUID"].ToString();
                }
                catch
                {
                }

                try
                {
                    HD = manObj["OSKey"].ToString();
                }
                catch
                {
                }
            }

            // When WMI yields no CPU ID, the Identifier value under the first processor's registry
            // key is used instead.
            if (string.IsNullOrEmpty(CPUId) || string.IsNullOrEmpty(CPUId.Trim()))
            {
                try
                {
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0");
                    if (rk != null)
                    {
                        CPUId = (string)rk.GetValue("Identifier");
                    }
                }
                catch
                {
                }
            }

            // Removes dashes and several fixed text fragments, trimming after each removal so the
            // joined result carries no stray spaces.
            CPUId = CPUId.Replace("-", "").Trim();
            CPUId = CPUId.Replace("IntelRCorporation", "").Trim();
            CPUId = CPUId.Replace("ProcessorId", "").Trim();
            CPUId = CPUId.Replace("Win32_Processor", "").Trim();
            CPUId = CPUId.Replace("IntelRXeonR", "").Trim();
            CPUId = CPUId.Replace("IntelRCoreTMiCPU", "").Trim();


            return CPUId + "_" + MACAddress + "_" + HD;

        }

        /// <summary>
        /// get computer cpu ID
        /// </summary>
        /// <returns></returns>
        private static string GetCPUID()
        {
            // Returns the ProcessorId of the first processor WMI reports; any exception, including
            // a null property, and an empty result set both fall through to a table fallback
            // string.
            try
            {
                foreach (ManagementBaseObject obj in new ManagementObjectSearcher("SELECT * FROM Win32_Processor").Get())
                {
                    ManagementObject mo = (ManagementObject)obj;
                    return mo["ProcessorId"].ToString();
                }
            }
            catch
            {
            }

            return StringTable2.StringTable.Lookup2(2119356491 ^ 2119407649);

        }

        #region Database License FOR Accounting
        /// <summary>
        /// Reads the encrypted day count in the falseParam1 row of ex_Param and returns the base
        /// date plus that many days; any read, decrypt or parse failure yields null.
        /// </summary>
        public static DateTime? ReadInstallDate(OleDbConnection conn)
        {
            DateTime? retDate = null;
            // True when this method opened the connection itself, so it closes only connections it
            // opened and leaves a caller's open connection open.
            bool closed = false;
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
                closed = true;
            }
            try
            {
                #region read db
                String sql;
                sql = "SELECT * FROM ex_Param where pName='falseParam1'";
                OleDbCommand command = new OleDbCommand(sql, conn);
                OleDbDataReader reader = command.ExecuteReader();
                // With no matching row, Read returns false and the indexer throws, which the catch
                // turns into null.
                reader.Read();
                String valS = reader["pValue"].ToString();
                reader.Close();
                #endregion
                valS = Decrypt(valS, StringTable2.StringTable.Lookup2(~1660557078 ^ -1660640799));
                int val;
                // For example, a value that decrypts to "3000" returns the base date plus 3000
                // days, while non-numeric plaintext leaves the result null.
                if (int.TryParse(valS, out val))
                {
                    retDate = new DateTime(2015, 1, 1).AddDays(val);
                }
            }
            catch (Exception)
            {
                retDate = null;
            }


            if (closed)
            {
                conn.Close();
            }


            //

            return retDate;
        }


        /// <summary>
        /// Writes today's day count since the base date, encrypted, into the falseParam1 row that
        /// ReadInstallDate reads; like ReadInstallDate, it closes the connection only if it opened
        /// it.
        /// </summary>
        public static void SaveDaysElapsed(OleDbConnection conn)
        {
            bool closed = false;
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
                closed = true;
            }
            //
            int t1 = (DateTime.Today - new DateTime(2015, 1, 1)).Days;
            String newvalue = Encrypt(t1.ToString(), StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935301973));

            //
            String gsql2 = "update ex_Param set pValue=? where pName='falseParam1'";
            OleDbCommand cmd2 = new OleDbCommand(gsql2, conn);
            // OleDb binds parameters by position, not by name, so the single '?' placeholder
            // receives this value.
            cmd2.Parameters.AddWithValue("pValue", newvalue);
            cmd2.ExecuteNonQuery();
            //
            if (closed)
            {
                conn.Close();
            }
        }


        #region Acc License2
        /// <summary>
        /// Encrypts text with AES using a 256-bit key in the library's default CBC mode and returns
        /// the result as Base64; empty text or an empty key throws ArgumentNullException.
        /// </summary>
        public static String Encrypt(string text, string key)
        {
            // Check arguments. 
            if (text == null || text.Length <= 0)
                throw new System.ArgumentNullException("text");
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            string outStr;
            System.Security.Cryptography.RijndaelManaged aesAlg = null;
            try
            {
                // generate the key from the shared secret and the salt
                var fromPassword = new System.Security.Cryptography.Rfc2898DeriveBytes(key, salt);

                // Create a RijndaelManaged object
                // with the specified key and IV.
                aesAlg = new System.Security.Cryptography.RijndaelManaged { KeySize = 256 };
                // Key and IV are drawn in turn from the same Rfc2898DeriveBytes stream, 32 bytes
                // then 16, so one passphrase always yields the same pair and identical input gives
                // identical ciphertext; Decrypt must draw them in the same order.
                aesAlg.Key = fromPassword.GetBytes(aesAlg.KeySize / 8);
                aesAlg.IV = fromPassword.GetBytes(aesAlg.BlockSize / 8);

                // Create an encryptor to perform the stream transform.
                System.Security.Cryptography.ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.
                using (var msEncrypt = new System.IO.MemoryStream())
                {
                    using (var csEncrypt = new System.Security.Cryptography.CryptoStream(msEncrypt, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        using (var swEncrypt = new System.IO.StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(text);
                        }
                    }

                    // ToArray runs after the CryptoStream has been disposed, which writes the
                    // final padded block; reading the stream earlier would miss that block.
                    outStr = Convert.ToBase64String(msEncrypt.ToArray());
                }
            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                    aesAlg.Clear();
            }

            // Return the encrypted bytes from the memory stream.
            return outStr;
        }

        /// <summary>
        /// Reverses Encrypt by decoding the Base64, deriving the same key and IV from the
        /// passphrase and salt, and reading the plaintext as text. Malformed Base64 throws
        /// FormatException and a padding failure throws from the crypto stream; callers catch both.
        /// </summary>
        public static String Decrypt(String cipherText, String key)
        {
            // Check arguments. 
            if (string.IsNullOrEmpty(cipherText))
                throw new System.ArgumentNullException("cipherText");
            if (string.IsNullOrEmpty(key))
                throw new System.ArgumentNullException("key");

            // Declare the RijndaelManaged object
            // used to decrypt the data.
            System.Security.Cryptography.RijndaelManaged aesAlg = null;

            // Declare the string used to hold
            // the decrypted text.
            string plaintext;
            try
            {
                // generate the key from the shared secret and the salt
                var fromPassword = new System.Security.Cryptography.Rfc2898DeriveBytes(key, salt);

                // Create a RijndaelManaged object
                // with the specified key and IV.
                aesAlg = new System.Security.Cryptography.RijndaelManaged { KeySize = 256 };
                aesAlg.Key = fromPassword.GetBytes(aesAlg.KeySize / 8);
                aesAlg.IV = fromPassword.GetBytes(aesAlg.BlockSize / 8);

                // Create a decrytor to perform the stream transform.
                System.Security.Cryptography.ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.                
                var bytes = Convert.FromBase64String(cipherText);
                using (var msDecrypt = new System.IO.MemoryStream(bytes))
                {
                    using (var csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new System.IO.StreamReader(csDecrypt))
                        {

                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();



                        }
                    }
                }
            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                    aesAlg.Clear();
            }

            // Every caller receives the plaintext after this single table-string substitution, so
            // stored values are compared in their substituted form.
            plaintext = plaintext.Replace(StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982075884), StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065551817));
            return plaintext;
        }



        /// <summary>
        /// Fixed salt shared by Encrypt and Decrypt; both must use the same bytes or no stored
        /// value decrypts, and Rfc2898DeriveBytes rejects a salt shorter than eight bytes.
        /// </summary>
        private static byte[] salt = System.Text.Encoding.ASCII.GetBytes(StringTable2.StringTable.Lookup2(228443958 ^ 228365338));

        #endregion



        #region license part2
        /// <summary>
        /// Returns true only when the code validates as OK and the advanced day count is saved; a
        /// missing code returns the activation dialog's result, and every other path shows a
        /// message and returns false.
        /// </summary>
        public bool CheckLicenseStatus(OleDbConnection conn)
        {
            String customer;
            String license;
            String clock;

            try
            {
                // Open is called unconditionally, so the connection must be closed on entry; an
                // already open connection throws into the catch below.
                conn.Open();
                #region read db
                OleDbCommand command = new OleDbCommand(StringTable2.StringTable.Lookup2(-1332624635 ^ -1332705015), conn);
                OleDbDataReader reader = command.ExecuteReader();

                // The query's rows are read in a fixed order: the fourth holds the customer code,
                // the fifth the activation code and the sixth the day count. With fewer rows the
                // indexer throws, and the catch reports it.
                reader.Read();
                reader.Read();
                reader.Read();
                reader.Read();
                wordLicense = customer = reader[StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560418466)].ToString();

                reader.Read();
                license = reader[StringTable2.StringTable.Lookup2(1038698295 ^ 1038727715)].ToString();

                reader.Read();
                clock = reader[StringTable2.StringTable.Lookup2(-2070451564 ^ -2070440064)].ToString();

                reader.Close();
                #endregion
                conn.Close();
            }
            catch (Exception ex)
            {
                conn.Close();
                MessageBoxFa.Show(StringTable2.StringTable.Lookup2(1926490467 ^ 1926406975) + ex.Message, StringTable2.StringTable.Lookup2(-1612147698 ^ -1612168144), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            try
            {
                // The stored day count must decrypt to an integer, or the bare exception routes to
                // the data-error message; once parsed, it becomes the floor for the clock check in
                // ValidateActivationCode.
                clock = Decrypt(clock, StringTable2.StringTable.Lookup2(~-673457799 ^ 673542030));
                int lastClock;
                if (!int.TryParse(clock, out lastClock))
                {
                    throw new Exception();
                }
                DaysElapsed = lastClock;
            }
            catch
            {
                MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-247109128 ^ -247192852), StringTable2.StringTable.Lookup2(1442047641 ^ 1442002599), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            ActivationForm activationForm = new ActivationForm(ActivationType.Activation, this, conn);
            // With no stored customer or code, the activation dialog alone decides the result and
            // no validation runs.
            if (customer == "" || license == "")
            {
                return activationForm.ShowDialog() == DialogResult.OK;
            }

            // Reset to the current time so that mismatch results, which never set ExpiryDate,
            // leave it there.
            ExpiryDate = DateTime.Now;
            string invalidMessage = StringTable2.StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850458169);
            string expiredMessage = StringTable2.StringTable.Lookup2(-466206838 ^ -466127798);
            string unknownMessage = StringTable2.StringTable.Lookup2(-1761139742 ^ -1761185900);

            switch (ValidateActivationCode(license, customer))
            {
                // Mismatches open the activation dialog so a new code can be entered, but false is
                // returned whatever the dialog returns.
                case ActivationResult.Not_Match:
                    MessageBoxFa.Show(invalidMessage, StringTable2.StringTable.Lookup2(-2012406903 ^ -2012361801), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    activationForm.ShowDialog();
                    return false;
                case ActivationResult.computer_Not_Match:
                case ActivationResult.uniq_number_Not_Match:
                    MessageBoxFa.Show(invalidMessage, StringTable2.StringTable.Lookup2(347806221 + -1436245487 ^ -1088459744), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    activationForm.ShowDialog();
                    return false;
                // Expired here means the clock is behind the stored day count, and no dialog is
                // offered.
                case ActivationResult.Expired:
                    MessageBoxFa.Show(expiredMessage, StringTable2.StringTable.Lookup2(1728190951 ^ 1728235993), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
                // A code past its expiry opens the extension dialog, and false is still returned.
                case ActivationResult.Expired_but_Extend:
                    ActivationForm extensionForm = new ActivationForm(ActivationType.Extension, this, conn);
                    MessageBoxFa.Show(StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560397980), StringTable2.StringTable.Lookup2(-2070451564 ^ -2070534394), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    extensionForm.ShowDialog();
                    return false;
                // Saves DaysElapsed, which ValidateActivationCode just advanced to today or left
                // as loaded for a permanent code; if the save fails, false is returned even though
                // the code was valid.
                case ActivationResult.OK:
                    try
                    {
                        conn.Open();
                        string newvalue = Encrypt(DaysElapsed.ToString(), StringTable2.StringTable.Lookup2(1418345285 + -1906453591 ^ -488028186));
                        OleDbCommand cmd = new OleDbCommand(StringTable2.StringTable.Lookup2(548073628 ^ 548125056), conn);
                        cmd.Parameters.AddWithValue(StringTable2.StringTable.Lookup2(-442908773 ^ -442928783), newvalue);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                    catch
                    {
                        conn.Close();
                        MessageBoxFa.Show(StringTable2.StringTable.Lookup2(~595789524 ^ -595741567), StringTable2.StringTable.Lookup2(-2070451564 ^ -2070534394), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                    return true;
                default:
                    MessageBoxFa.Show(unknownMessage, StringTable2.StringTable.Lookup2(1146942448 ^ 1146889166), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
            }
        }

        /// <summary>
        /// Reads two falseParam4 rows, the first an encrypted code and the second an encrypted day
        /// count. The code is decrypted with the customer argument as passphrase and only its
        /// expiry field is examined, using the sentinel, rollback and expiry rules of
        /// ValidateActivationCode. The stored day count is not updated.
        /// </summary>
        public static bool CheckTrialValid(OleDbConnection conn, String customer)
        {
            String license1;
            String a5;
            int lastClock2;

            //

            try
            {
                conn.Open();
                #region read db
                String sql;
                sql = "SELECT * FROM ex_Param where pName='falseParam4'";
                OleDbCommand command = new OleDbCommand(sql, conn);
                OleDbDataReader reader = command.ExecuteReader();

                reader.Read();
                license1 = reader["pValue"].ToString();

                // Both values come from rows with the same pName, so two such rows must exist;
                // with only one, the second indexer read throws and the error message is shown.
                reader.Read();
                a5 = reader["pValue"].ToString();

                reader.Close();



                #endregion
                conn.Close();
            }
            catch (Exception ex)
            {
                conn.Close();

                MessageBoxFa.Show("Get License Error:" + ex.Message, "Invalid", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }



            //
            try
            {
                a5 = Decrypt(a5, StringTable2.StringTable.Lookup2(-328072437 ^ -327988733));
                if (!int.TryParse(a5, out lastClock2))
                {
                    throw new Exception();
                }
            }
            catch
            {
                MessageBoxFa.Show("Data Error!", "Error", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }



            if (license1 == "")
            {
                MessageBoxFa.Show("Database not License!", "Invalid", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // Restores '+' from '-', as is done for activation codes, before the Base64 decoding
            // inside Decrypt.
            license1 = license1.Replace("-", "+");

            string license2 = "";

            try
            {
                license2 = DecryptOrThrow(license1, customer);
            }
            catch
            {
                MessageBoxFa.Show("Database not match!", "Invalid", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            DateTime beginDate = new DateTime(2015, 1, 1);
            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);
            //
            int expireDay = int.Parse(license2.Substring(7, 5));

            // The permanent sentinel returns true before either clock check runs.
            if (expireDay == 87654)
            {
                return true;
            }


            #region start license

            int today = ts.Subtract(new TimeSpan(beginDate.Ticks)).Days;
            // For example, a stored count of 2000 with today at 1990 fails here, and today at 2100
            // with an expiry of 2050 fails at the next check.
            if (today < 0 || today < lastClock2)
            {
                MessageBoxFa.Show("Databse License has been expired!", "Invalid", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            if (beginDate.AddDays(expireDay) < DateTime.Now)
            {
                MessageBoxFa.Show("Databse License has been expired!", "Invalid", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            #endregion
            return true;
        }
        #endregion

        #endregion

        /// <summary>
        /// Lookup table of 110 strings used by ScrambleDigits: entries 0 to 99 are chosen by a
        /// two-digit pair value, and entries 100 to 109 by single-digit pairs outside its last
        /// round.
        /// </summary>
        private static string[] DigitPairs = unchecked(new string[]
        {
            StringTable2.StringTable.Lookup2(1818851914 >> 1 ^ 909418925),
            StringTable2.StringTable.Lookup2(1655295272 ^ 1655296324),
            StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622267748),
            StringTable2.StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935345257),
            StringTable2.StringTable.Lookup2(-1432625342 ^ -1432632554),
            StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372542110),
            StringTable2.StringTable.Lookup2(-1455774207 ^ -1455768895),
            StringTable2.StringTable.Lookup2(1875642110 >> 1 ^ 937821347),
            StringTable2.StringTable.Lookup2(-1902196576 >> 5 ^ -59446631),
            StringTable2.StringTable.Lookup2(-1170450040 ^ -1170455184),
            StringTable2.StringTable.Lookup2(1146942448 ^ 1146944778),
            StringTable2.StringTable.Lookup2(-1457249936 ^ -1457246638),
            StringTable2.StringTable.Lookup2(-328072437 ^ -327986673),
            StringTable2.StringTable.Lookup2(-1199303703 ^ -1199226139),
            StringTable2.StringTable.Lookup2(-1255741211 ^ -1255687695),
            StringTable2.StringTable.Lookup2(-442908773 ^ -442962297),
            StringTable2.StringTable.Lookup2(491623126 - -305845115 ^ 797521781),
            StringTable2.StringTable.Lookup2(2119356491 ^ 2119360353),
            StringTable2.StringTable.Lookup2(~1660557078 ^ -1660634683),
            StringTable2.StringTable.Lookup2(534317242 + 240422650 ^ 774714460),
            StringTable2.StringTable.Lookup2(228443958 ^ 228365826),
            StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7197163),
            StringTable2.StringTable.Lookup2(-2070451564 ^ -2070452770),
            StringTable2.StringTable.Lookup2(-247109128 ^ -247187268),
            StringTable2.StringTable.Lookup2(1598480113 << 3 ^ -97016124),
            StringTable2.StringTable.Lookup2(1575019971 ^ 510898963 ^ 1133730186),
            StringTable2.StringTable.Lookup2(-328072437 ^ -327986593),
            StringTable2.StringTable.Lookup2(-118033059 ^ -117988351),
            StringTable2.StringTable.Lookup2(-(1332624635) ^ -1332702623),
            StringTable2.StringTable.Lookup2(1243677558 ^ 1243632154),
            StringTable2.StringTable.Lookup2(-1348755488 + 1192421019 ^ -156333719),
            StringTable2.StringTable.Lookup2(-(1725192970) ^ -1725237886),
            StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237059582),
            StringTable2.StringTable.Lookup2(-(1149881379) ^ -1149813117),
            StringTable2.StringTable.Lookup2(1814884123 ^ 1814937247),
            StringTable2.StringTable.Lookup2(-1255741211 ^ -1255687831),
            StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237003764),
            StringTable2.StringTable.Lookup2(~1937898827 ^ -1937895986),
            StringTable2.StringTable.Lookup2(889421835 ^ 889435919),
            StringTable2.StringTable.Lookup2(712108258 ^ 712030582),
            StringTable2.StringTable.Lookup2(1992409283 + 810777029 ^ -1491834092),
            StringTable2.StringTable.Lookup2(1926490467 ^ 1926489681),
            StringTable2.StringTable.Lookup2(1655295272 ^ 1655217292),
            StringTable2.StringTable.Lookup2(722281374 + 97391484 ^ 819619510),
            StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -5999786),
            StringTable2.StringTable.Lookup2(1243677558 ^ 1243679964),
            StringTable2.StringTable.Lookup2(-1612147698 ^ -1612069454),
            StringTable2.StringTable.Lookup2(9031849 ^ 8946029),
            StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731624077),
            StringTable2.StringTable.Lookup2(-328072437 ^ -327986489),
            StringTable2.StringTable.Lookup2(730095703 ^ 730099461),
            StringTable2.StringTable.Lookup2(2119356491 ^ 2119401887),
            StringTable2.StringTable.Lookup2(561009114 ^ 561053702),
            StringTable2.StringTable.Lookup2(-(1326812496) ^ -1326767276),
            StringTable2.StringTable.Lookup2(-1246767378 << 1 ^ 1801429734),
            StringTable2.StringTable.Lookup2(-1125710762 ^ -1125708964),
            StringTable2.StringTable.Lookup2(41454543 + -1413993817 ^ -1372461158),
            StringTable2.StringTable.Lookup2(-139598377 - -700042719 ^ 560390722),
            StringTable2.StringTable.Lookup2(387309567 << 6 ^ -982077892),
            StringTable2.StringTable.Lookup2(1984809768 ^ 1984731436),
            StringTable2.StringTable.Lookup2(1642814435 ^ 1642727919),
            StringTable2.StringTable.Lookup2(1073497069 ^ 1073549817),
            StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6000386),
            StringTable2.StringTable.Lookup2(691132387 ^ 691045831),
            StringTable2.StringTable.Lookup2(1575336451 - -1123671648 ^ -1596011953),
            StringTable2.StringTable.Lookup2(-190555045 >> 5 ^ -6000426),
            StringTable2.StringTable.Lookup2(-(1149881379) ^ -1149804063),
            StringTable2.StringTable.Lookup2(742088190 ^ 742002618),
            StringTable2.StringTable.Lookup2(-728225929 + -839235714 ^ -1567465113),
            StringTable2.StringTable.Lookup2(-575178223 ^ -575264675),
            StringTable2.StringTable.Lookup2(-464329321 + 1110244882 ^ 645917875),
            StringTable2.StringTable.Lookup2(-1432625342 ^ -1432711914),
            StringTable2.StringTable.Lookup2(712108258 ^ 712108000),
            StringTable2.StringTable.Lookup2(-1199303703 ^ -1199226443),
            StringTable2.StringTable.Lookup2(-118033059 ^ -117987527),
            StringTable2.StringTable.Lookup2(889421835 ^ 889377383),
            StringTable2.StringTable.Lookup2(1926490467 ^ 1926413079),
            StringTable2.StringTable.Lookup2(1883453594 ^ 1883400934),
            StringTable2.StringTable.Lookup2(1728190951 ^ 1728269155),
            StringTable2.StringTable.Lookup2(-1517188674 ^ -1517189604),
            StringTable2.StringTable.Lookup2(-(1149881379) ^ -1149804207),
            StringTable2.StringTable.Lookup2(387309567 << 6 ^ -981995390),
            StringTable2.StringTable.Lookup2(~-673457799 ^ 673543186),
            StringTable2.StringTable.Lookup2(1334450061 ^ 1334450231),
            StringTable2.StringTable.Lookup2(-1896047627 >> 3 ^ -237059614),
            StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065562967),
            StringTable2.StringTable.Lookup2(-607325066 ^ -607279406),
            StringTable2.StringTable.Lookup2(889421835 ^ 889377447),
            StringTable2.StringTable.Lookup2(~595789524 ^ -595743841),
            StringTable2.StringTable.Lookup2(-1348755488 + 1192421019 ^ -156333639),
            StringTable2.StringTable.Lookup2(1348571757 ^ 1348518097),
            StringTable2.StringTable.Lookup2(~-634742482 ^ 634663957),
            StringTable2.StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558353111),
            StringTable2.StringTable.Lookup2(-1489958871 ^ -1490003203),
            StringTable2.StringTable.Lookup2(-1334629016 ^ -1334673484),
            StringTable2.StringTable.Lookup2(-671886171 ^ -671971775),
            StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190470892),
            StringTable2.StringTable.Lookup2(~-2065560286 ^ 2065473585),
            StringTable2.StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491640860),
            StringTable2.StringTable.Lookup2(-575178223 ^ -575264539),
            StringTable2.StringTable.Lookup2(1146942448 ^ 1146986764),
            StringTable2.StringTable.Lookup2(-761878056 >> 2 ^ -190514830),
            StringTable2.StringTable.Lookup2(~-634742482 ^ 634743227),
            StringTable2.StringTable.Lookup2(686290097 + 1045331550 ^ 1731665923),
            StringTable2.StringTable.Lookup2(334087815 << 3 ^ -1622186196),
            StringTable2.StringTable.Lookup2(-1170450040 ^ -1170450886),
            StringTable2.StringTable.Lookup2(1348571757 ^ 1348518257),
            StringTable2.StringTable.Lookup2(1642814435 ^ 1642847465),
            StringTable2.StringTable.Lookup2(227547877 >> 5 ^ 7197683),
            StringTable2.StringTable.Lookup2(-118033059 ^ -118031673)
        });
    }
}
