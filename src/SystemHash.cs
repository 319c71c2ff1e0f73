/*
 * Builds an encrypted fingerprint of the machine's hardware, records it in the local licence row,
 * reports it to a web service, and then validates the stored activation code, exiting the
 * application when a check fails. CheckHash runs everything on a background thread. It waits while
 * RunningTask is set, reads UCode, ACode, HashText and StatusHP from the first DataPos row,
 * computes the fingerprint with ComputeHardwareHash, passes it to RegisterHardwareHash, and ends
 * with ReactivationCheck. The fingerprint is made from WMI properties of several hardware classes
 * and the system disk, each cleaned by NormalizeValue. All database steps share the one
 * DatabaseHelper.ConDB connection.
 */
using System;
using System.Management;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using ValdaLor.Controls;
using System.Threading;
using System.Text.RegularExpressions;
using ValdaLor.Code;
using App.Licensing;
using Database.Maintenance;
using StringTable = StringTable2.StringTable;
using ProgramSettings = AppState.ProgramSettings;

namespace ValdaLor.Code
{
    public class SystemHash
    {
        /// <summary>
        /// While this is true, the check thread waits in 20 ms steps before it touches ConDB, so
        /// database work elsewhere finishes first.
        /// </summary>
        public static bool RunningTask;

        /// <summary>
        /// Returns at once. All work happens on a new thread that is started and never joined, so
        /// callers get no result, and exceptions from the database reads are not caught inside the
        /// thread.
        /// </summary>
        public static void CheckHash()
        {
            Thread CheckHashThread = new Thread(() =>
            {
                // When the generated key equals this string-table entry, the thread first reads
                // the hardware fingerprint. It stops with no further work if that read throws or
                // returns empty text.
                if (LicenseManager.GeneratedKey == StringTable.Lookup2(691132387 ^ 691087795))
                {
                    string hashText = "";
                    try
                    {
                        hashText = LicenseManager.GetHardwareFingerprint();
                    }
                    catch
                    {
                        hashText = "";
                    }
                    if(hashText == "")
                    {
                        return;
                    }
                }

                while (RunningTask)
                {
                    Thread.Sleep(20);
                }

                Utils.OpenConnectionLocal();
                // Only the first DataPos row is read, and its columns are taken by name. If the
                // table has no rows, the column reads that follow throw inside the thread.
                OleDbDataReader DataReader = new OleDbCommand("SELECT TOP 1 * FROM DataPos", DatabaseHelper.ConDB).ExecuteReader();
                DataReader.Read();
                string UCode = DataReader["UCode"].ToString();
                string ACode = DataReader["ACode"].ToString();
                string HashText = DataReader["HashText"].ToString();
                // StatusHP must hold text that bool.Parse accepts, such as "True" or "False";
                // anything else throws here.
                bool StatusHP = bool.Parse(DataReader["StatusHP"].ToString());
                DataReader.Close();
                // The connection is closed before the next steps because RegisterHardwareHash and
                // UseWebService return early, without writing, when ConDB is already open.
                DatabaseHelper.ConDB.Close();

                // HddID is the encrypted fingerprint text from ComputeHardwareHash, not a raw disk
                // serial.
                string HddID = ComputeHardwareHash(UCode);

                RegisterHardwareHash(UCode, HddID, HashText, StatusHP);

                // Runs last, after the fingerprint has been registered, and may end the
                // application.
                ReactivationCheck(UCode, ACode);
            });
            CheckHashThread.Start();
        }

        /// <summary>
        /// Cond picks the endpoint that receives AddSystem: 1 or 2, and any other value calls
        /// nothing and returns false. The call sends a string-table entry, the UCode, the generated
        /// key and the '#'-joined hash text. Exceptions from AddSystem reach the caller, which
        /// relies on them to fall back to the second endpoint.
        /// </summary>
        static bool UseWebService(int Cond, string UCode, string HashText)
        {
            bool AddHashText = false;

            if(Cond == 1)
            {
                AddHashText = (new EasyWS.ir.valdalor.product_system.SystemWebService()).AddSystem(StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573275725), UCode, LicenseManager.GeneratedKey, HashText);
            }
            else if(Cond == 2)
            {
                AddHashText = (new EasyWS.ir.valdalors_system.SystemWebService()).AddSystem(StringTable.Lookup2(545179590 ^ 544746558), UCode, LicenseManager.GeneratedKey, HashText);
            }

            if(AddHashText == true)
            {
                try
                {
                    // If the connection is already open, the method reports success without
                    // running the local update.
                    if(DatabaseHelper.ConDB.State == System.Data.ConnectionState.Open)
                    {
                        return true;
                    }
                    DatabaseHelper.ConDB.Open();
                    // After a successful AddSystem, this local non-query runs on a connection the
                    // method opened itself. Errors from opening or executing are swallowed, and
                    // the method still returns true.
                    DatabaseHelper.ExecuteNonQueryLocal(StringTable.Lookup2(380356943 ^ 380446043));
                    DatabaseHelper.ConDB.Close();
                }
                catch
                {

                }
            }

            return AddHashText;
        }

        /// <summary>
        /// HashText holds earlier fingerprints joined by '#'. IsRun is true when the current HddID
        /// is already among them. A new HddID is appended and saved. For example, "A#B" with HddID
        /// "C" becomes "A#B#C", and an empty HashText becomes just "C".
        /// </summary>
        static void RegisterHardwareHash(string UCode, string HddID, string HashText, bool StatusHP)
        {
            bool IsRun = HashText.Split('#').Any(h => h == HddID);
            if(!IsRun)
            {
                // If ConDB is already open, the method returns without saving and without calling
                // the web service, even when StatusHP is false.
                if(DatabaseHelper.ConDB.State == System.Data.ConnectionState.Open)
                {
                    return;
                }
                DatabaseHelper.ConDB.Open();
                try
                {
                    // The UPDATE has no WHERE clause, so it sets HashText on every DataPos row.
                    OleDbCommand Comm = new OleDbCommand("UPDATE DataPos SET HashText=@ParamText", DatabaseHelper.ConDB);
                    if(HashText == "")
                    {
                        HashText = HddID;
                    }
                    else
                    {
                        HashText = HashText + "#" + HddID;
                    }
                    // OleDb binds parameters by position, so this single parameter fills the
                    // single placeholder.
                    Comm.Parameters.AddWithValue("@ParamText", HashText);
                    Comm.ExecuteNonQuery();
                }
                catch
                {
                }
                // Runs even when the update failed, because the catch above swallows the error.
                DatabaseHelper.ConDB.Close();
            }

            // Reports to the web service when StatusHP is false or the fingerprint was new. In the
            // second case HashText is already the extended list.
            if(!StatusHP || !IsRun)
            {
                try
                {
                    // The second endpoint is tried only when the first throws. A false return from
                    // the first does not trigger it, and both return values are ignored.
                    UseWebService(1, UCode, HashText);
                }
                catch
                {
                    try
                    {
                        UseWebService(2, UCode, HashText);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Starts the text with UCode, the generated key and two string-table entries. It then
        /// appends the listed properties of every instance of each WMI class, and after that the
        /// system disk's properties, and encrypts the whole text with a fixed table key. The result
        /// depends on the order of classes, properties and the instances WMI returns.
        /// </summary>
        static string ComputeHardwareHash(string UCode)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(UCode + StringTable.Lookup2(228443958 ^ 228272656) + LicenseManager.GeneratedKey + StringTable.Lookup2(712108258 ^ 712443342));
            // wmiClasses[i] is paired with classProperties[i] by index, so the two arrays must
            // keep the same length and order.
            string[] wmiClasses = { "Win32_ComputerSystemProduct", "Win32_MotherboardDevice", "Win32_BaseBoard", "Win32_BIOS", "Win32_PhysicalMedia" };
            string[] productProperties =
            {
                StringTable.Lookup2(297763347 ^ 297714869),
                StringTable.Lookup2(~-2065560286 ^ 2065478757),
                StringTable.Lookup2(-1725192970 ^ -1725085440),
                StringTable.Lookup2(-607325066 ^ -607276370),
                StringTable.Lookup2(~-673457799 ^ 673368212)
            };
            string[] motherboardProperties =
            {
                StringTable.Lookup2(-884483533 + -407305430 ^ -1291439257),
                StringTable.Lookup2(1249911370 ^ 1249920924),
                StringTable.Lookup2(-1457249936 ^ -1457336538),
                StringTable.Lookup2(1585647607 ^ 1585832327),
                StringTable.Lookup2(~-673457799 ^ 673538080),
                StringTable.Lookup2(1073497069 ^ 1073392993),
                StringTable.Lookup2(-1078188147 ^ -1078277843),
                StringTable.Lookup2(-139598377 - -700042719 ^ 560028928),
                StringTable.Lookup2(-884483533 + -407305430 ^ -1291439205),
                StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415181786),
                StringTable.Lookup2(712108258 ^ 712443418),
                StringTable.Lookup2(-2070451564 ^ -2070837870)
            };
            string[] baseBoardProperties =
            {
                StringTable.Lookup2(548073628 ^ 548150950),
                StringTable.Lookup2(-2031213979 - -1845085182 ^ -186578027),
                StringTable.Lookup2(1243677558 ^ 1243628974),
                StringTable.Lookup2(-812114351 << 6 ^ -436110502),
                StringTable.Lookup2(244919069 ^ 245351519),
                StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585329793),
                StringTable.Lookup2(~-2065560286 ^ 2065374549)
            };
            string[] biosProperties =
            {
                StringTable.Lookup2(1984809768 ^ 1984636178),
                StringTable.Lookup2(691132387 ^ 691047205),
                StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415182028),
                StringTable.Lookup2(-634888021 ^ -634837389),
                StringTable.Lookup2(889421835 ^ 889548713),
                StringTable.Lookup2(-1149881379 ^ -1150231443)
            };
            string[] mediaProperties =
            {
                StringTable.Lookup2(712108258 ^ 712443736),
                StringTable.Lookup2(-794325316 ^ -794301590),
                StringTable.Lookup2(-1149881379 ^ -1150231491),
                StringTable.Lookup2(-442758292 << 4 ^ 1505882136),
                StringTable.Lookup2(1038698295 ^ 1038618473)
            };
            // These are not part of classProperties. They are read only from the device returned
            // by FindSystemDisk.
            string[] diskProperties =
            {
                StringTable.Lookup2(-1255741211 ^ -1255690685),
                StringTable.Lookup2(-1896047627 >> 3 ^ -237405042),
                StringTable.Lookup2(-764666117 ^ -764743335),
                StringTable.Lookup2(-1627274707 << 2 ^ 2080499010),
                StringTable.Lookup2(930200866 ^ 930565430)
            };
            string[][] classProperties = { productProperties, motherboardProperties, baseBoardProperties, biosProperties, mediaProperties };
            for (int i = 0; i < wmiClasses.Length; i++)
            {
                string className = wmiClasses[i];
                var searcher = new ManagementObjectSearcher(StringTable.Lookup2(~-673457799 ^ 673352326) + className);
                // Get() is called both here and in the loop, so each class is queried twice.
                if (searcher.Get().Count > 0)
                {
                    foreach (var item in searcher.Get())
                    {
                        for (int propertyIndex = 0; propertyIndex < classProperties[i].Length; propertyIndex++)
                        {
                            // A table entry goes between the properties of one instance, and
                            // another goes after each instance.
                            if (propertyIndex > 0)
                            {
                                builder.Append(StringTable.Lookup2(-1725192970 ^ -1725085232));
                            }
                            try
                            {
                                // A property the instance lacks throws and is skipped. Only the
                                // separator is written, so the positions of later values stay
                                // aligned.
                                builder.Append(NormalizeValue(item[classProperties[i][propertyIndex]]));
                            }
                            catch { }
                        }
                        builder.Append(StringTable.Lookup2(380356943 ^ 380445795));
                    }
                }
                else
                {
                    // When a class has no instances, one table entry is appended per property
                    // after the first. For example, the five product properties give four appends.
                    for (int emptyIndex = 1; emptyIndex < classProperties[i].Length; emptyIndex++)
                    {
                        builder.Append(StringTable.Lookup2(-1731314867 << 2 ^ 1665007634));
                    }
                }
            }
            ManagementObject systemDisk = FindSystemDisk();
            // When no system disk is found, nothing is appended for the disk.
            if (systemDisk != null)
            {
                for (int diskIndex = 0; diskIndex < diskProperties.Length; diskIndex++)
                {
                    if (diskIndex > 0)
                    {
                        builder.Append(StringTable.Lookup2(1585647607 ^ 1585832657));
                    }
                    try
                    {
                        builder.Append(NormalizeValue(systemDisk[diskProperties[diskIndex]]));
                    }
                    catch { }
                }
            }
            // Changing anything appended above changes the encrypted result, so HashText entries
            // saved earlier would no longer match HddID.
            return LicenseManager.Encrypt(builder.ToString(), StringTable.Lookup2(1334450061 ^ 1334634407));
        }

        /// <summary>
        /// Null gives an empty string. Otherwise the text has one entry removed, a regex
        /// replacement applied and is trimmed. It is then compared case-insensitively with thirteen
        /// table entries, and the first exact match returns a fixed replacement. Two suffix checks
        /// follow. Text that matches none of them has five more entries removed.
        /// </summary>
        static string NormalizeValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            string text = value.ToString();
            text = text.Replace(StringTable.Lookup2(1078350760 ^ 1077984910), "");
            text = Regex.Replace(text, StringTable.Lookup2(-1627274707 << 2 ^ 2080503950), StringTable.Lookup2(-1366920404 ^ -1366926474));
            // Trimming before the comparisons keeps surrounding whitespace from preventing an
            // exact match.
            text = text.Trim();
            if (text.ToLower() == StringTable.Lookup2(-575178223 ^ -575567275).ToLower())
            {
                return StringTable.Lookup2(-634888021 ^ -634482465);
            }
            if (text.ToLower() == StringTable.Lookup2(1642814435 ^ 1642965859).ToLower())
            {
                return StringTable.Lookup2(347806221 + -1436245487 ^ -1088860994);
            }
            if (text.ToLower() == StringTable.Lookup2(~-426912845 ^ 427089124).ToLower())
            {
                return StringTable.Lookup2(686290097 + 1045331550 ^ 1731232731);
            }
            if (text.ToLower() == StringTable.Lookup2(1073497069 ^ 1073394483).ToLower())
            {
                return StringTable.Lookup2(-607325066 ^ -607517340);
            }
            if (text.ToLower() == StringTable.Lookup2(-1246767378 << 1 ^ 1801018562).ToLower())
            {
                return StringTable.Lookup2(-1834888706 ^ -1834540872);
            }
            if (text.ToLower() == StringTable.Lookup2(-1432625342 ^ -1432539630).ToLower())
            {
                return StringTable.Lookup2(348852848 ^ 349037342);
            }
            if (text.ToLower() == StringTable.Lookup2(686290097 + 1045331550 ^ 1731232377).ToLower())
            {
                return StringTable.Lookup2(unchecked(1575336451 - -1123671648) ^ -1596364289);
            }
            if (text.ToLower() == StringTable.Lookup2(573681882 << 4 ^ 589167620).ToLower())
            {
                return StringTable.Lookup2(351298583 << 5 ^ -1643482332);
            }
            if (text.ToLower() == StringTable.Lookup2(41454543 + -1413993817 ^ -1372174408).ToLower())
            {
                return StringTable.Lookup2(555039978 + 1117945169 ^ 1672563651);
            }
            if (text.ToLower() == StringTable.Lookup2(1585647607 ^ 1585839605).ToLower())
            {
                return StringTable.Lookup2(351298583 << 5 ^ -1643482886);
            }
            if (text.ToLower() == StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087186335).ToLower())
            {
                return StringTable.Lookup2(-575178223 ^ -575567779);
            }
            if (text.ToLower() == StringTable.Lookup2(1073497069 ^ 1073394105).ToLower())
            {
                return StringTable.Lookup2(-139598377 - -700042719 ^ 560021954);
            }
            if (text.ToLower() == StringTable.Lookup2(-728225929 + -839235714 ^ -1567318903).ToLower())
            {
                return StringTable.Lookup2(~-1844887625 ^ 1844458194);
            }
            // The suffix checks run only after all exact comparisons have failed, so an exact
            // match always wins.
            if (text.ToLower().EndsWith(StringTable.Lookup2(-1326812496 ^ -1326677998).ToLower()))
            {
                return StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558525095);
            }
            if (text.ToLower().EndsWith(StringTable.Lookup2(-1517188674 ^ -1516799110).ToLower()))
            {
                return StringTable.Lookup2(-812114351 << 6 ^ -436115818);
            }

            // Each removal is followed by Trim, so spaces left where an entry was cut out at
            // either end do not survive.
            text = text.Replace(StringTable.Lookup2(555039978 + 1117945169 ^ 1672936795), "").Trim();
            text = text.Replace(StringTable.Lookup2(545179590 ^ 545226836), "").Trim();
            text = text.Replace(StringTable.Lookup2(691132387 ^ 691048537), "").Trim();
            text = text.Replace(StringTable.Lookup2(-1116577348 ^ -1116526884), "").Trim();
            text = text.Replace(StringTable.Lookup2(1348571757 ^ 1348523405), "").Trim();

            return text;
        }

        /// <summary>
        /// For each device from the first query, follows WMI associations to its partitions and
        /// from each partition to its logical disks. It returns the first device with a logical
        /// disk named like the system drive, which is the first two characters of
        /// Environment.SystemDirectory, for example "C:" from "C:\Windows\system32". No match, or
        /// any exception, including a missing property value, gives null.
        /// </summary>
        static ManagementObject FindSystemDisk()
        {
            try
            {
                string drive = Environment.SystemDirectory.Substring(0, 2);
                using (var searcher = new ManagementObjectSearcher(StringTable.Lookup2(889421835 ^ 889549527)))
                {
                    foreach (ManagementObject device in searcher.Get())
                    {
                        var deviceId = device[StringTable.Lookup2(1038698295 ^ 1039119405)].ToString();
                        // The device ID is rewritten with table entries before it is placed inside
                        // the association query.
                        deviceId = deviceId.Replace(StringTable.Lookup2(491623126 - -305845115 ^ 797451797), StringTable.Lookup2(-139598377 - -700042719 ^ 560460786));
                        using (var searcherpart = new ManagementObjectSearcher(StringTable.Lookup2(-826427665 ^ -826587711) + deviceId + StringTable.Lookup2(-2031213979 - -1845085182 ^ -186575387)))
                        {
                            foreach (ManagementObject mo1 in searcherpart.Get())
                            {
                                var driveLetter = mo1[StringTable.Lookup2(691132387 ^ 691479801)].ToString();
                                // The partition ID gets the same kind of rewrite before it goes
                                // into the logical-disk query.
                                driveLetter = driveLetter.Replace(StringTable.Lookup2(930200866 ^ 930217318), StringTable.Lookup2(-1517188674 ^ -1517172230));
                                using (var searcherpartlogic = new ManagementObjectSearcher(StringTable.Lookup2(491623126 - -305845115 ^ 797873571) + driveLetter + StringTable.Lookup2(380356943 ^ 380452125)))
                                {
                                    foreach (var mo2 in searcherpartlogic.Get())
                                    {
                                        // The comparison ignores case by upper-casing both sides.
                                        // Returning from inside the loops still disposes each
                                        // searcher through its using block.
                                        if (mo2[StringTable.Lookup2(-1731314867 << 2 ^ 1665015342)].ToString().ToUpper() == drive.ToUpper())
                                        {
                                            return device;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// uCode must be exactly 7 characters and aCode exactly 64. After one replacement, aCode
        /// must decrypt with ProgramSettings.LookupTextEight to 37 characters that match two
        /// patterns. Its first 7 characters must equal uCode, and the rest from index 12 must equal
        /// GenerateHardwareId. Each failed check shows its own message and calls ExitApp.
        /// </summary>
        public static void ReactivationCheck(string uCode, string aCode)
        {
            string ACode2 = "";

            try
            {
                // A null uCode or aCode throws on Length and reaches the outer catch, which exits
                // without a message.
                if (uCode.Length != 7)
                {
                    MessageBoxFa.Show(StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935532263), StringTable.Lookup2(-522773462 ^ -522773794), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (aCode.Length != 64)
                {
                    MessageBoxFa.Show(StringTable.Lookup2(-729601527 ^ -729424075), StringTable.Lookup2(1365481352 ^ 1365479804), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // The replacement is made after the 64-character check, so that limit applies to
                // the stored text.
                aCode = aCode.Replace(StringTable.Lookup2(228443958 ^ 228451362), StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415467754));
                try
                {
                    ACode2 = LicenseManager.Decrypt(aCode, ProgramSettings.LookupTextEight);
                }
                catch
                {
                    MessageBoxFa.Show(StringTable.Lookup2(-761878056 >> 2 ^ -190619704), StringTable.Lookup2(-1731314867 << 2 ^ 1664674752), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // 37 characters are 12 leading characters, checked by the second pattern, plus 25
                // that Substring(12) compares with the hardware id.
                if (ACode2.Length != 37)
                {
                    MessageBoxFa.Show(StringTable.Lookup2(-466206838 ^ -466564662), StringTable.Lookup2(1984809768 ^ 1984810460), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                if (!Regex.IsMatch(ACode2, StringTable.Lookup2(-764666117 ^ -764586207)) || !Regex.IsMatch(ACode2.Substring(0, 12), StringTable.Lookup2(~-426912845 ^ 426993076)))
                {
                    MessageBoxFa.Show(StringTable.Lookup2(-728225929 + -839235714 ^ -1567320009), StringTable.Lookup2(491623126 - -305845115 ^ 797466789), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // The first 7 of the leading 12 characters tie the activation code to this UCode.
                if (uCode != ACode2.Substring(0, 7))
                {
                    MessageBoxFa.Show(StringTable.Lookup2(-1761139742 ^ -1761487706), StringTable.Lookup2(1334450061 ^ 1334448505), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
                // GenerateHardwareId is a separate source from the fingerprint built by
                // ComputeHardwareHash. This check does not use HddID.
                if (ACode2.Substring(12) != LicenseManager.GenerateHardwareId())
                {
                    MessageBoxFa.Show(StringTable.Lookup2(-761878056 >> 2 ^ -190620240), StringTable.Lookup2(244919069 ^ 244919785), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Utils.ExitApp();
                }
            }
            catch
            {
                // Any unexpected exception in the checks ends the application without a message.
                Utils.ExitApp();
            }
        }
    }
}
