/*
 * Wraps one OleDb connection and runs fixed statements against it. Connect opens conn. Each other
 * method creates a fresh command on it, sets text returned by StringDecryptor.Decrypt, and then
 * reads rows through the shared reader, reads a scalar or runs a non-query; Disconnect closes the
 * connection. Many methods bind values through WithParameters, which turns '{n}' placeholders into
 * positional OleDb parameters; others splice values into the text with string.Format after passing
 * them through EncodeBase64. The cmd and dr fields are replaced by every call, so calls must not
 * overlap, and Connect must succeed before any other method is used.
 */
namespace FlashHand.Data
{

    using System;
    using System.Data.OleDb;
    using System.Text.RegularExpressions;

    public class OleDbDatabase
    {
        /// <summary>
        /// The one connection every method works on; it stays null until Connect runs, so any
        /// earlier call fails at CreateCommand with a NullReferenceException.
        /// </summary>
        OleDbConnection conn;

        /// <summary>
        /// Each method overwrites this with a new command from conn, and WithParameters adds
        /// parameters to whatever command is stored here at that moment, so cmd must be assigned
        /// before WithParameters is called.
        /// </summary>
        OleDbCommand cmd;

        /// <summary>
        /// Reader shared by all reading methods; each one closes it before the next command runs on
        /// conn. The null checks in catch blocks may find a reader left from an earlier call rather
        /// than one opened in the failing call.
        /// </summary>
        OleDbDataReader dr;

        public bool Connect()
        {

            try
            {

                // The connection string is three pieces joined in order: one Decrypt text, the
                // DecodeBase64 result of a second Decrypt text, and a third Decrypt text.
                String database = StringDecryptor.Decrypt("", 1432214357) + Other.Base64Helper.DecodeBase64(StringDecryptor.Decrypt("", 1499180940)) + StringDecryptor.Decrypt("", 1411402049);

                conn = new OleDbConnection(database);

                // If Open throws, conn is already assigned but not open and false is returned;
                // later methods still use this conn, so callers must check the result.
                conn.Open();

                return true;

            }

            catch

            {

                return false;

            }

        }

        public void Disconnect()
        {

            // Throws a NullReferenceException if Connect was never called, because conn is still
            // null.
            conn.Close();

        }

        // The statement with each {n}, and the quotes around it, made a parameter that holds the nth value.
        private String WithParameters(String statement, params String[] values)
        {

            // The same cmd can carry a second statement within one method (GetIntPair,
            // ReadRecordFields, InsertMirroredPair and others), so leftover parameters from the
            // earlier statement would otherwise be bound ahead of the new ones.
            cmd.Parameters.Clear();

            // OleDb binds '?' markers by position, so parameters are added in the order the
            // placeholders occur in the text. For example, "a = '{1}' AND b = {0}" becomes "a = ?
            // AND b = ?", with values[1] added first and values[0] second. A placeholder used
            // twice adds its value twice. The \1 backreference removes a quote only when one
            // stands on both sides.
            return Regex.Replace(statement, @"('?)\{(\d+)\}\1", delegate (Match m)
            {

                // \d+ accepts multi-digit indexes such as {13}. An index at or beyond
                // values.Length throws IndexOutOfRangeException, which reaches the calling method.
                cmd.Parameters.AddWithValue("?", values[int.Parse(m.Groups[2].Value)]);

                return "?";

            });

        }

        /// <summary>
        /// Returns the trimmed text of one column from the first row the statement yields for key.
        /// An empty string means either no row or an error; an error is also shown in a MessageBox.
        /// </summary>
        public String GetTrimmedValue(String key)
        {

            try
            {

                String id = "";

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 217683633), key);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                // Only the first row is read; any further rows are ignored.
                if (dr.Read())

                    id = dr[StringDecryptor.Decrypt("", 281144282)].ToString().Trim();

                // Closing here frees conn for the next command; the return value is already held
                // in id.
                dr.Close();

                return id;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                // dr can still hold the reader opened above if Read or the column lookup threw, so
                // it is closed before returning.
                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        /// <summary>
        /// Runs one non-query with value bound to {0} and key to {1}. The affected-row count is
        /// discarded, so true only means that no exception happened, not that a row changed.
        /// </summary>
        public Boolean ExecutePair(String value, String key)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 559023260), value, key);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                // Errors are swallowed without a message, unlike the getters above.
                return false;

            }

        }

        /// <summary>
        /// Same flow as GetTrimmedValue with its own statement and column; the result is trimmed,
        /// and an empty string covers both no row and an error.
        /// </summary>
        public String GetTrimmedValueByCode(String key)
        {

            try
            {

                String id = "";

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1607786994), key);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                if (dr.Read())

                    id = dr[StringDecryptor.Decrypt("", 336582544)].ToString().Trim();

                dr.Close();

                return id;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        /// <summary>
        /// Binds value to {0} and key to {1}, like ExecutePair; true only means the statement ran
        /// without an exception.
        /// </summary>
        public Boolean ExecuteStatementPair(String value, String key)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 554492709), value, key);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// Unlike the two trimmed getters, this keeps any surrounding whitespace in the column
        /// text.
        /// </summary>
        public String GetRawValue(String key)
        {

            try
            {

                String id = "";

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 359869976), key);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                if (dr.Read())

                    id = dr[StringDecryptor.Decrypt("", 1778206521)].ToString();

                dr.Close();

                return id;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        /// <summary>
        /// Binds value and key as parameters through WithParameters; on an error it returns false
        /// with no message.
        /// </summary>
        public Boolean ExecuteFormattedPair(String value, String key)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1171006467), value, key);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// Binds the single argument to {0}; the affected-row count is ignored.
        /// </summary>
        public Boolean ExecuteSingleArgument(String argument)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1345004635), argument);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        public String GetAllValues()
        {

            try
            {

                String names = "";

                cmd = conn.CreateCommand();

                // string.Format with no arguments still parses braces, so a lone '{' or '}' in the
                // text throws FormatException, and doubled braces come out single.
                String cs = string.Format(StringDecryptor.Decrypt("", 2071973697));

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    // Each row's value is followed by the separator text, so the result ends with
                    // one. For rows "x" and "y" with separator s, the result is "x"+s+"y"+s. No
                    // rows give an empty string.
                    names = names + dr[StringDecryptor.Decrypt("", 962045634)].ToString() + StringDecryptor.Decrypt("", 1888624401);

                }

                dr.Close();

                return names;

            }

            catch
            {

                if (dr != null)
                    dr.Close();

                // An error also returns an empty string and shows no message, so callers cannot
                // tell it apart from an empty result.
                return "";

            }

        }

        /// <summary>
        /// True when the statement yields at least one row for name.
        /// </summary>
        public Boolean RecordExists(String name)
        {

            // There is no try here, so a failed command or a null conn throws straight to the
            // caller.
            cmd = conn.CreateCommand();
            String TableCs = WithParameters(StringDecryptor.Decrypt("", 1409806639), name);
            cmd.CommandText = TableCs;
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                dr.Close();
                return true;
            }
            else
            {
                dr.Close();
                return false;
            }

        }

        /// <summary>
        /// Joins one column over every row matching name, each value followed by the separator. No
        /// rows or an error give an empty string.
        /// </summary>
        public String GetAllValuesFor(String name)
        {

            try
            {

                String names = "";

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 102674004), name);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    names = names + dr[StringDecryptor.Decrypt("", 280841806)].ToString() + StringDecryptor.Decrypt("", 1606811193);

                }

                dr.Close();

                return names;
            }

            catch
            {

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        /// <summary>
        /// Two scalar queries on the same cmd: the first binds name and filter, the second binds
        /// only name, because WithParameters clears the first set.
        /// </summary>
        public Boolean GetIntPair(String name, String filter, ref int firstCount, ref int secondCount)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1874286527), name, filter);

                cmd.CommandText = cs;

                // The (int) unboxing needs the scalar to be a boxed Int32. A null result or
                // another numeric type throws, and the method returns false.
                firstCount = (int)cmd.ExecuteScalar();

                cs = WithParameters(StringDecryptor.Decrypt("", 2138698919), name);

                cmd.CommandText = cs;

                // If this second query fails, firstCount already holds its new value while the
                // method returns false, so neither count should be trusted on false.
                secondCount = (int)cmd.ExecuteScalar();

                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// Writes the scalar into result and returns true. A null or non-Int32 scalar throws inside
        /// the try, leaves result unchanged and returns false.
        /// </summary>
        public Boolean GetInt(String name, ref int result)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 703654660), name);

                cmd.CommandText = cs;

                result = (int)cmd.ExecuteScalar();

                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// sa needs at least three slots. If no row is found, sa is left untouched and true is
        /// still returned, so true does not mean a row was found.
        /// </summary>
        public Boolean ReadRecordInto(String name, String filter, ref string[] sa)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 269299936), name, filter);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {

                    // Slots 0 to 2 get three columns of the first row as raw text, with no
                    // trimming or decoding.
                    sa[0] = dr[StringDecryptor.Decrypt("", 1354108234)].ToString();

                    sa[1] = dr[StringDecryptor.Decrypt("", 558694837)].ToString();

                    sa[2] = dr[StringDecryptor.Decrypt("", 379130386)].ToString();

                }

                dr.Close();

                return true;

            }

            catch
            {

                if (dr != null)
                    dr.Close();

                return false;
            }

        }

        /// <summary>
        /// sa[0] to sa[4] fill {0} to {4}. A shorter array throws before the statement runs, and
        /// the error text is shown in a MessageBox.
        /// </summary>
        public Boolean InsertRecord(string[] sa)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1342557259),
                    sa[0], sa[1], sa[2], sa[3], sa[4]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception btx)
            {

                System.Windows.Forms.MessageBox.Show(btx.Message);

                return false;

            }

        }

        public Boolean InsertRecordPair(String name, String value)
        {

            try
            {

                cmd = conn.CreateCommand();

                // name and value fill {0} and {1}, and three empty strings fill {2} to {4} if the
                // statement uses them.
                String cs = WithParameters(StringDecryptor.Decrypt("", 94311226),
                    name, value, "", "", "");

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception btx)
            {

                System.Windows.Forms.MessageBox.Show(btx.Message);

                return false;

            }

        }

        /// <summary>
        /// True when at least one row matches both name and value. As in RecordExists, exceptions
        /// are not caught.
        /// </summary>
        public Boolean RecordExistsWith(String name, String value)
        {

            cmd = conn.CreateCommand();
            String TableCs = WithParameters(StringDecryptor.Decrypt("", 1198325412), name, value);
            cmd.CommandText = TableCs;
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                dr.Close();
                return true;
            }
            else
            {
                dr.Close();
                return false;
            }

        }

        public Boolean InsertRotatedRecord(string[] sa)
        {

            try
            {

                cmd = conn.CreateCommand();

                // The values are rotated: {0} gets sa[2], {1} sa[3], {2} sa[4], {3} sa[0] and {4}
                // sa[1]. For sa = {a,b,c,d,e}, the bound order is c, d, e, a, b.
                String cs = WithParameters(StringDecryptor.Decrypt("", 1124652926),
                    sa[2], sa[3], sa[4], sa[0], sa[1]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// Runs three statements in sequence with second bound to {0} and first to {1}. There is no
        /// transaction, so a failure at any step keeps the earlier statements applied and returns
        /// false.
        /// </summary>
        public Boolean InsertMirroredPair(String first, String second)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 290512222), second, first);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                cs = WithParameters(StringDecryptor.Decrypt("", 1344745904), second, first);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                // The third statement binds the DecodeBase64 results of the two arguments instead
                // of the arguments themselves.
                cs = WithParameters(StringDecryptor.Decrypt("", 1416185734), Other.Base64Helper.DecodeBase64(second), Other.Base64Helper.DecodeBase64(first));

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// Two statements in sequence: the first binds second, first and name as given; the second
        /// binds their DecodeBase64 results in the same order. If the second fails, the first stays
        /// applied.
        /// </summary>
        public Boolean InsertTriple(String first, String second, String name)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 236501871), second, first, name);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                cs = WithParameters(StringDecryptor.Decrypt("", 1640386157), Other.Base64Helper.DecodeBase64(second), Other.Base64Helper.DecodeBase64(first), Other.Base64Helper.DecodeBase64(name));

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        public Boolean DeleteWithOptions(String name, Boolean deleteRelated, Boolean deleteDecoded)
        {

            try
            {

                cmd = conn.CreateCommand();

                // The first statement always runs. The two flags only add further statements, each
                // bound to name or to its DecodeBase64 result.
                String cs = WithParameters(StringDecryptor.Decrypt("", 1648071121), name);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                if (deleteRelated)
                {

                    cs = WithParameters(StringDecryptor.Decrypt("", 764036546), name);

                    cmd.CommandText = cs;

                    cmd.ExecuteNonQuery();

                }

                if (deleteDecoded)
                {

                    cs = WithParameters(StringDecryptor.Decrypt("", 341832474), Other.Base64Helper.DecodeBase64(name));

                    cmd.CommandText = cs;

                    cmd.ExecuteNonQuery();

                }

                // A failure partway through returns false, but statements that already ran keep
                // their effect.
                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// Runs the first statement with name and value. When saveDecoded is set, it runs a second
        /// one with their DecodeBase64 results. If the second fails, the first stays applied.
        /// </summary>
        public Boolean SaveLink(String name, String value, Boolean saveDecoded)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1603709807), name, value);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                if (saveDecoded)
                {

                    cs = WithParameters(StringDecryptor.Decrypt("", 866149114), Other.Base64Helper.DecodeBase64(name), Other.Base64Helper.DecodeBase64(value));

                    cmd.CommandText = cs;

                    cmd.ExecuteNonQuery();

                }

                return true;

            }

            catch
            {

                return false;

            }

        }

        public Boolean ReadColumnsInto(String query, ref string[] columns)
        {

            try
            {

                cmd = conn.CreateCommand();

                // The caller's query text is used as is, and the new command carries no
                // parameters.
                cmd.CommandText = query;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    // columns needs at least 11 slots. Each slot is appended to, not replaced, so
                    // earlier contents stay in front; a null slot concatenates as empty. Every
                    // value is followed by its separator text.
                    columns[0] = columns[0] + dr[StringDecryptor.Decrypt("", 1569796078)].ToString() + StringDecryptor.Decrypt("", 300945417);

                    columns[1] = columns[1] + dr[StringDecryptor.Decrypt("", 1220952229)].ToString() + StringDecryptor.Decrypt("", 321449110);

                    columns[2] = columns[2] + dr[StringDecryptor.Decrypt("", 34243700)].ToString() + StringDecryptor.Decrypt("", 1566464831);

                    columns[3] = columns[3] + dr[StringDecryptor.Decrypt("", 1097963053)].ToString() + StringDecryptor.Decrypt("", 1874418032);

                    columns[4] = columns[4] + dr[StringDecryptor.Decrypt("", 1322641763)].ToString() + StringDecryptor.Decrypt("", 851809461);

                    columns[5] = columns[5] + dr[StringDecryptor.Decrypt("", 820709520)].ToString() + StringDecryptor.Decrypt("", 877729950);

                    columns[6] = columns[6] + dr[StringDecryptor.Decrypt("", 1093503854)].ToString() + StringDecryptor.Decrypt("", 1346417629);

                    columns[7] = columns[7] + dr[StringDecryptor.Decrypt("", 1440999085)].ToString() + StringDecryptor.Decrypt("", 795526280);

                    columns[8] = columns[8] + dr[StringDecryptor.Decrypt("", 1142102113)].ToString() + StringDecryptor.Decrypt("", 1011059046);

                    columns[9] = columns[9] + dr[StringDecryptor.Decrypt("", 1869933092)].ToString() + StringDecryptor.Decrypt("", 179892874);

                    columns[10] = columns[10] + dr[StringDecryptor.Decrypt("", 265229735)].ToString() + StringDecryptor.Decrypt("", 242271318);

                }

                dr.Close();

                return true;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                // On an error, the values appended from rows read so far stay in columns.
                return false;

            }

        }

        public Boolean InsertWideRecord(string[] sa)
        {

            try
            {

                cmd = conn.CreateCommand();

                // sa[0] to sa[10] fill {0} to {10}, so sa needs at least 11 elements.
                String cs = WithParameters(StringDecryptor.Decrypt("", 1503650944),
                    sa[0], sa[1], sa[2], sa[3], sa[4], sa[5], sa[6], sa[7], sa[8], sa[9], sa[10]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception btx)
            {

                System.Windows.Forms.MessageBox.Show(btx.Message);

                return false;

            }

        }

        /// <summary>
        /// True when at least one row matches all three values; exceptions are not caught.
        /// </summary>
        public Boolean RecordExistsTriple(String name, String second, String third)
        {

            cmd = conn.CreateCommand();
            String TableCs = WithParameters(StringDecryptor.Decrypt("", 1382700697), name, second, third);
            cmd.CommandText = TableCs;
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                dr.Close();
                return true;
            }
            else
            {
                dr.Close();
                return false;
            }

        }

        public Boolean UpdateRecord(string[] sa, string[] oa)
        {

            try
            {

                cmd = conn.CreateCommand();

                // sa supplies {0} to {10} and oa[0] to oa[2] supply {11} to {13}, so sa needs 11
                // elements and oa needs 3.
                String cs = WithParameters(StringDecryptor.Decrypt("", 1487694299),
                    sa[0], sa[1], sa[2], sa[3], sa[4], sa[5], sa[6], sa[7], sa[8], sa[9], sa[10], oa[0], oa[1], oa[2]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        public Boolean UpdateRecordRotated(string[] sa)
        {

            try
            {

                cmd = conn.CreateCommand();

                // {0} to {7} get sa[3] to sa[10], and {8} to {10} get sa[0] to sa[2], so the first
                // three elements bind last.
                String cs = WithParameters(StringDecryptor.Decrypt("", 1973744210),
                    sa[3], sa[4], sa[5], sa[6], sa[7], sa[8], sa[9], sa[10], sa[0], sa[1], sa[2]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception btx)
            {

                System.Windows.Forms.MessageBox.Show(btx.Message);

                return false;

            }

        }

        public Boolean ExecuteTripleFormat(string[] sa)
        {

            try
            {

                cmd = conn.CreateCommand();

                // Binds sa[0] to sa[2] to {0} to {2} as parameters, even though the method name
                // mentions a format.
                String cs = WithParameters(StringDecryptor.Decrypt("", 2076302548), sa[0], sa[1], sa[2]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch
            {

                return false;

            }

        }

        /// <summary>
        /// Joins one column over all rows returned by a fixed statement, each value followed by the
        /// separator. Errors yield an empty string with no message.
        /// </summary>
        public String GetAllNames()
        {

            try
            {

                String names = "";

                cmd = conn.CreateCommand();

                String cs = string.Format(StringDecryptor.Decrypt("", 1835471826));

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    names = names + dr[StringDecryptor.Decrypt("", 1469143124)].ToString() + StringDecryptor.Decrypt("", 240553280);

                }

                dr.Close();

                return names;

            }

            catch
            {

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        public String GetAllFor(String filter)
        {

            try
            {

                String names = "";

                cmd = conn.CreateCommand();

                // Binds filter to {0}; otherwise this works like GetAllNames.
                String cs = WithParameters(StringDecryptor.Decrypt("", 645770093), filter);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    names = names + dr[StringDecryptor.Decrypt("", 1908325177)].ToString() + StringDecryptor.Decrypt("", 824615646);

                }

                dr.Close();

                return names;

            }

            catch
            {

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        public Boolean ReadJoinedColumns(ref String first, ref String second, ref String third)
        {

            try
            {

                cmd = conn.CreateCommand();

                String cs = string.Format(StringDecryptor.Decrypt("", 740662079));

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    // Each of the three ref strings grows by one entry per row: the DecodeBase64
                    // result of its column plus a separator. Prior contents are kept, and on an
                    // error the entries already appended stay.
                    first = first + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 304490449)].ToString()) + StringDecryptor.Decrypt("", 1837753502);

                    second = second + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1630186078)].ToString()) + StringDecryptor.Decrypt("", 2095334473);

                    third = third + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1319864534)].ToString()) + StringDecryptor.Decrypt("", 1139713653);

                }

                dr.Close();

                return true;

            }

            catch (Exception ex)
            {

                if (dr != null)
                    dr.Close();

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 1428650980), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return false;

            }

        }

        public Boolean ReadDetailColumns(String name, ref String first, ref String second, ref String third, ref String fourth, ref String fifth, ref String sixth)
        {

            String link = "";

            try
            {

                cmd = conn.CreateCommand();

                // name goes through EncodeBase64 and is placed into the text with string.Format,
                // not bound as a parameter.
                String cs = string.Format(StringDecryptor.Decrypt("", 1615622874), Other.Base64Helper.EncodeBase64(name));

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                // link comes from the first row only, passed through DecodeBase64; if there is no
                // row it stays empty.
                if (dr.Read())

                    link = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 919153110)].ToString());

                // Must be closed before the second ExecuteReader on this connection.
                dr.Close();

                // The second statement is built as base text, then, when link is non-empty, an
                // extra fragment followed by link itself, then a closing text.
                cs = StringDecryptor.Decrypt("", 346515951);

                if (link != "")

                    cs = cs + StringDecryptor.Decrypt("", 303943406) + link;

                cs += StringDecryptor.Decrypt("", 1560265919);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    first = first + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 251242050)].ToString()) + StringDecryptor.Decrypt("", 69768105);

                    second = second + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 942986433)].ToString()) + StringDecryptor.Decrypt("", 844859877);

                    third = third + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 505969008)].ToString()) + StringDecryptor.Decrypt("", 1900461147);

                    fourth = fourth + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 619383029)].ToString()) + StringDecryptor.Decrypt("", 1423816933);

                    fifth = fifth + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 600919379)].ToString()) + StringDecryptor.Decrypt("", 1327524760);

                    // The column at ordinal 5 is read only when the link fragment was added.
                    // Otherwise a fixed text is appended, so sixth still gains one entry per row
                    // and stays aligned with the other five strings.
                    if (link != "")
                        sixth = sixth + dr[5].ToString() + StringDecryptor.Decrypt("", 944778120);
                    else
                        sixth = sixth + StringDecryptor.Decrypt("", 1985735179);

                }

                dr.Close();

                return true;

            }

            catch (Exception ex)
            {

                if (dr != null)
                    dr.Close();

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 981238458), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return false;

            }

        }

        public string[] ReadRecordFields(String id, String name)
        {

            // The seven slots start empty and the array is returned in every case. With no row, or
            // after an error, the unfilled slots stay empty.
            string[] sa = { "", "", "", "", "", "", "" };

            String link = "";

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 207983137), name);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                // link is the DecodeBase64 result of a column from the first row found for name.
                if (dr.Read())

                    link = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1637645930)].ToString());

                dr.Close();

                cs = StringDecryptor.Decrypt("", 1409974874);

                if (link != "")

                    cs = cs + StringDecryptor.Decrypt("", 405274908) + link;

                // This WithParameters call clears the name parameter and binds id. Its text is
                // appended after the base text and any link fragment, so the '?' for id ends up
                // last in the combined statement.
                cs += WithParameters(StringDecryptor.Decrypt("", 1082088483), id);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {

                    sa[0] = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 206039368)].ToString());

                    sa[1] = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1059867990)].ToString());

                    sa[2] = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 53114304)].ToString());

                    sa[3] = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 352841775)].ToString());

                    sa[4] = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1041927180)].ToString());

                    // Without a link, sa[5] stays empty, and the other slots are still read by
                    // column name.
                    if (link != "")
                        sa[5] = Other.Base64Helper.DecodeBase64(dr[5].ToString());

                    sa[6] = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1750729230)].ToString());

                }

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 1312823849), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }

            // The success path leaves the reader open after the if, so this close covers both the
            // normal and the error path.
            if (dr != null)
                dr.Close();

            return sa;

        }

        /// <summary>
        /// Returns true only when the update reports exactly one affected row. No matching lookup
        /// row, zero rows or several rows all give false.
        /// </summary>
        public Boolean ReassignIfExists(String first, String second, String name)
        {

            String target = "";

            Boolean updated = false;

            try
            {

                cmd = conn.CreateCommand();

                // The lookup uses EncodeBase64(name), placed into the text with string.Format.
                String cs = string.Format(StringDecryptor.Decrypt("", 1194251287), Other.Base64Helper.EncodeBase64(name));

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {

                    target = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1838678159)].ToString());

                    // Closed before ExecuteNonQuery, which runs on the same connection.
                    dr.Close();

                    // target is bound as read after DecodeBase64, while first and second are bound
                    // after EncodeBase64.
                    cs = WithParameters(StringDecryptor.Decrypt("", 730219439), target, Other.Base64Helper.EncodeBase64(first), Other.Base64Helper.EncodeBase64(second));

                    cmd.CommandText = cs;

                    if (cmd.ExecuteNonQuery() == 1)
                        updated = true;

                }

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 898725541), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            }

            // When Read found no row, the in-try close never ran, so the reader is closed here.
            if (dr != null)
                dr.Close();

            return updated;

        }

        public Boolean InsertWithTimestamp(String first, String second)
        {

            try
            {

                cmd = conn.CreateCommand();

                String prefix = StringDecryptor.Decrypt("", 797090508);

                String pattern = StringDecryptor.Decrypt("", 1470601855);

                // Uses local time; both statements below receive the same stamp.
                DateTime now = DateTime.Now;

                // The parts go through plain ToString without zero padding, so month 3 gives "3",
                // not "03", and stamps can differ in length.
                String stamp = prefix + string.Format(pattern,
                    now.Year.ToString(),
                    now.Month.ToString(),
                    now.Day.ToString(),
                    now.Hour.ToString(),
                    now.Minute.ToString(),
                    now.Second.ToString());

                // The first statement binds first, second and EncodeBase64(stamp); the second
                // binds the raw stamp. There is no transaction, so if the second fails, the first
                // stays applied.
                String cs = WithParameters(StringDecryptor.Decrypt("", 1157134993), first, second, Other.Base64Helper.EncodeBase64(stamp));

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                cs = WithParameters(StringDecryptor.Decrypt("", 1078757291), stamp);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                return false;

            }

        }

        /// <summary>
        /// True when the statement yields at least one row for name; exceptions reach the caller.
        /// </summary>
        public Boolean IsRegistered(String name)
        {

            cmd = conn.CreateCommand();

            String TableCs = WithParameters(StringDecryptor.Decrypt("", 2074912027), name);
            cmd.CommandText = TableCs;

            dr = cmd.ExecuteReader();

            if (dr.Read())
            {

                dr.Close();

                return true;

            }

            else
            {

                dr.Close();
                return false;

            }

        }

        public int GetTotalCount()
        {

            int count = 0;

            cmd = conn.CreateCommand();

            String cs = string.Format(StringDecryptor.Decrypt("", 1722502160));

            cmd.CommandText = cs;

            // There is no catch, so a failed query or a null or non-Int32 scalar throws to the
            // caller; unlike GetScalarByType, this never returns -1.
            count = (int)cmd.ExecuteScalar();

            return count;

        }

        public Boolean ExecuteReversedPair(String first, String second)
        {

            try
            {

                cmd = conn.CreateCommand();

                // second binds {0} and first binds {1}, the reverse of the argument order.
                String cs = WithParameters(StringDecryptor.Decrypt("", 2006534443), second, first);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception btx)
            {

                System.Windows.Forms.MessageBox.Show(btx.Message);

                return false;

            }

        }

        public String GetAllJoined()
        {

            try
            {

                String names = "";

                cmd = conn.CreateCommand();

                String cs = string.Format(StringDecryptor.Decrypt("", 892485393));

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    // The column value is concatenated as an object, so string concatenation calls
                    // ToString on it, and DBNull contributes an empty string.
                    names = names + dr[StringDecryptor.Decrypt("", 624283247)] + StringDecryptor.Decrypt("", 1882067919);

                }

                dr.Close();

                return names;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        public String GetAllColumnsJoined()
        {

            try
            {

                String names = "";

                cmd = conn.CreateCommand();

                String cs = string.Format(StringDecryptor.Decrypt("", 892792593));

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                while (dr.Read())
                {

                    // Five DecodeBase64 values per row go into one string in column order, each
                    // followed by its separator, so a reader of the result must take five entries
                    // per row.
                    names = names + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1288942148)].ToString()) + StringDecryptor.Decrypt("", 1548282360);

                    names = names + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 139742700)].ToString()) + StringDecryptor.Decrypt("", 1124449336);

                    names = names + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 892975382)].ToString()) + StringDecryptor.Decrypt("", 1791934546);

                    names = names + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1114096015)].ToString()) + StringDecryptor.Decrypt("", 1111881397);

                    names = names + Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1649551370)].ToString()) + StringDecryptor.Decrypt("", 18676106);

                }

                dr.Close();

                return names;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        public Boolean ReadThenDelete(String name)
        {

            String related = "";

            try
            {

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1210347966), name);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                // related is the DecodeBase64 result of a column from the first row. If no row is
                // found, it stays empty and the third statement still runs with an empty string
                // bound.
                if (dr.Read())

                    related = Other.Base64Helper.DecodeBase64(dr[StringDecryptor.Decrypt("", 1984548274)].ToString());

                dr.Close();

                // The reader is closed above before this statement runs on the same cmd, which now
                // binds name again.
                cs = WithParameters(StringDecryptor.Decrypt("", 140476583), name);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                cs = WithParameters(StringDecryptor.Decrypt("", 1391559063), related);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                return false;

            }

        }

        public String GetStringFor(String name)
        {

            try
            {

                String id = "";

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 1507151615), name);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                if (dr.Read())

                    id = dr[StringDecryptor.Decrypt("", 2045883922)].ToString();

                dr.Close();

                return id;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        public Boolean UpdateValueFor(String key, String value)
        {

            try
            {

                cmd = conn.CreateCommand();

                // value binds {0} and key binds {1}, the reverse of the parameter order.
                String cs = WithParameters(StringDecryptor.Decrypt("", 1175324572), value, key);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

                return true;

            }

            catch (Exception btx)
            {

                System.Windows.Forms.MessageBox.Show(btx.Message);

                return false;

            }

        }

        /// <summary>
        /// Runs three fixed statements in order. The first failure skips the rest and shows a
        /// message, and statements that already ran stay applied; nothing is returned.
        /// </summary>
        public void RunSetupScripts()
        {

            try
            {

                cmd = conn.CreateCommand();

                cmd.CommandText = StringDecryptor.Decrypt("", 1339740850);

                cmd.ExecuteNonQuery();

                cmd.CommandText = StringDecryptor.Decrypt("", 1679519675);

                cmd.ExecuteNonQuery();

                cmd.CommandText = StringDecryptor.Decrypt("", 1459201368);

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

            }

        }

        /// <summary>
        /// Returns the raw text of one column for the first row matching id, or an empty string on
        /// no row or an error.
        /// </summary>
        public String GetNameFor(String id)
        {

            try
            {

                String name = "";

                cmd = conn.CreateCommand();

                String cs = WithParameters(StringDecryptor.Decrypt("", 61782988), id);

                cmd.CommandText = cs;

                dr = cmd.ExecuteReader();

                if (dr.Read())

                    name = dr[StringDecryptor.Decrypt("", 2036647237)].ToString();

                dr.Close();

                return name;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);

                if (dr != null)
                    dr.Close();

                return "";

            }

        }

        public int GetScalarByType(String name, int type)
        {

            String table = "";

            // Types 1, 2 and 3 select a table text. Any other type leaves table empty, and that
            // empty text goes into the statement.
            if (type == 1)
                table = StringDecryptor.Decrypt("", 525091391);
            else if (type == 2)
                table = StringDecryptor.Decrypt("", 1951312518);
            else if (type == 3)
                table = StringDecryptor.Decrypt("", 2004406552);

            try
            {

                int count = 0;

                cmd = conn.CreateCommand();

                // {0} gets the table text and {1} gets EncodeBase64(name), both spliced directly
                // into the statement text.
                String cs = string.Format(StringDecryptor.Decrypt("", 1935126774), table, Other.Base64Helper.EncodeBase64(name));

                cmd.CommandText = cs;

                count = (int)cmd.ExecuteScalar();

                return count;

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 906977888));

                // -1 lets callers tell a failure apart from a count of 0.
                return -1;

            }

        }

        public void ExecuteByType(String name, int type)
        {

            String table = "";

            // Picks the table text the same way as GetScalarByType but from its own set; any type
            // other than 1 to 3 leaves it empty.
            if (type == 1)
                table = StringDecryptor.Decrypt("", 1053810078);
            else if (type == 2)
                table = StringDecryptor.Decrypt("", 632964624);
            else if (type == 3)
                table = StringDecryptor.Decrypt("", 1778595134);

            try
            {

                cmd = conn.CreateCommand();

                String cs = string.Format(StringDecryptor.Decrypt("", 517489481), table, Other.Base64Helper.EncodeBase64(name));

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 1928475308));

            }

        }

        public void ExecuteTrimmedThree(string[] sa)
        {

            try
            {

                // Every element is encoded in place, so the caller's array is changed even if the
                // statement later fails, and a second call on the same array encodes it again.
                for (int i = 0; i < sa.Length; i++)
                {

                    sa[i] = Other.Base64Helper.EncodeBase64(sa[i]);

                }

                cmd = conn.CreateCommand();

                // {0} gets sa[1], {1} gets sa[2] and {2} gets sa[0]. For {x,y,z}, the bound order
                // is the encoded y, z, x. Fewer than three elements throw, and the catch shows a
                // message.
                String cs = string.Format(StringDecryptor.Decrypt("", 1347504211), sa[1], sa[2], sa[0]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 1460730422));

            }

        }

        public void ExecuteFormattedThree(string[] sa)
        {

            try
            {

                // Same in-place encoding as ExecuteTrimmedThree; the values then fill {0} to {2}
                // in array order.
                for (int i = 0; i < sa.Length; i++)
                {

                    sa[i] = Other.Base64Helper.EncodeBase64(sa[i]);

                }

                cmd = conn.CreateCommand();

                cmd.CommandText = string.Format(StringDecryptor.Decrypt("", 1918409489), sa[0], sa[1], sa[2]);

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 652315591));

            }

        }

        public void ExecuteRotatedNine(string[] sa)
        {

            try
            {

                for (int i = 0; i < sa.Length; i++)
                {

                    sa[i] = Other.Base64Helper.EncodeBase64(sa[i]);

                }

                cmd = conn.CreateCommand();

                // sa[1] to sa[8] fill {0} to {7} and sa[0] fills {8}, so the array needs at least
                // nine elements.
                String cs = string.Format(StringDecryptor.Decrypt("", 213099075),
                    sa[1], sa[2], sa[3], sa[4], sa[5], sa[6], sa[7], sa[8], sa[0]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 2064961491));

            }

        }

        public void ExecuteNineFields(string[] sa)
        {

            try
            {

                // Encodes in place, then fills {0} to {8} with sa[0] to sa[8] in order.
                for (int i = 0; i < sa.Length; i++)
                {

                    sa[i] = Other.Base64Helper.EncodeBase64(sa[i]);

                }

                cmd = conn.CreateCommand();

                cmd.CommandText = string.Format(StringDecryptor.Decrypt("", 857753848),
                    sa[0], sa[1], sa[2], sa[3], sa[4], sa[5], sa[6], sa[7], sa[8]);

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 1668372950));

            }

        }

        public void ExecuteFiveRotated(string[] sa)
        {

            try
            {

                for (int i = 0; i < sa.Length; i++)
                {

                    sa[i] = Other.Base64Helper.EncodeBase64(sa[i]);

                }

                cmd = conn.CreateCommand();

                // sa[1] to sa[4] fill {0} to {3} and sa[0] fills {4}.
                String cs = string.Format(StringDecryptor.Decrypt("", 80155272),
                    sa[1], sa[2], sa[3], sa[4], sa[0]);

                cmd.CommandText = cs;

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 726796762));

            }

        }

        public void ExecuteFiveFields(string[] sa)
        {

            try
            {

                // Encodes in place, then fills {0} to {4} with sa[0] to sa[4] in order.
                for (int i = 0; i < sa.Length; i++)
                {

                    sa[i] = Other.Base64Helper.EncodeBase64(sa[i]);

                }

                cmd = conn.CreateCommand();

                cmd.CommandText = string.Format(StringDecryptor.Decrypt("", 1228151716),
                    sa[0], sa[1], sa[2], sa[3], sa[4]);

                cmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 880049435));

            }

        }

        public int GetCombinedCount()
        {

            int count = 0;

            try
            {

                cmd = conn.CreateCommand();

                cmd.CommandText = string.Format(StringDecryptor.Decrypt("", 1734226189));

                // Sums three scalar counts; for example, 2, 0 and 5 give 7. Each scalar must be a
                // boxed Int32 for the cast to succeed.
                count = (int)cmd.ExecuteScalar();

                cmd.CommandText = string.Format(StringDecryptor.Decrypt("", 1633537228));

                count += (int)cmd.ExecuteScalar();

                cmd.CommandText = string.Format(StringDecryptor.Decrypt("", 1016658410));

                count += (int)cmd.ExecuteScalar();

            }

            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, StringDecryptor.Decrypt("", 1834681875));

                // Any failure discards the partial sum and returns -1.
                count = -1;

            }

            return count;

        }

    }

}
