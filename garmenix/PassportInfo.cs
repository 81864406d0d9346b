/*
 * Reads single fields of a passport record, and the names in its alias list, from an ODBC data
 * source and copies their bytes into caller-supplied unmanaged buffers. Each getter takes a
 * zero-terminated file number and rebuilds the shared connection and command through
 * setConnection. It then binds the number to the one positional parameter, reads the matching row,
 * copies the column bytes out and closes the connection with freeConnection. The connection,
 * command, reader and query text are instance fields shared by all getters, so one instance must
 * not run two getters at once. Date getters compact separated date text into digit-only strings
 * followed by a zero byte. Depending on the getter, the return value is the copied length, a fixed
 * width, a count, 0 or 1.
 */
namespace garmenix
{
    using System;
    using System.Text;
    using System.Data.Odbc;
    
    /// <summary>
    /// An instance holds the objects for one connection at a time; nothing is opened until a getter
    /// calls Open.
    /// </summary>
    class PassportInfo
    {
        /// <summary>
        /// Replaced by setConnection at the start of every getter, so no connection state carries
        /// from one call to the next.
        /// </summary>
        protected OdbcConnection connection;
        /// <summary>
        /// Created from the current connection; because it is recreated per call, its Parameters
        /// collection holds only the single file-number parameter each getter adds.
        /// </summary>
        protected OdbcCommand command;
        /// <summary>
        /// Holds the reader of the current getter; most getters replace it mid-call with a second
        /// execution of the same command.
        /// </summary>
        protected OdbcDataReader Reader;
        protected string query;
      unsafe public sbyte* server, user, password, database;

        /// <summary>
        /// Builds a new, unopened connection from a fixed DSN string and a fresh command bound to
        /// it; opening is left to each getter.
        /// </summary>
        public void setConnection()
        {
            string conn_string = null;
            conn_string = "dsn=Passport Data;uid=dbuser;pwd=<password>;";
           connection = new OdbcConnection(conn_string);
            command = connection.CreateCommand();
        }

         /// <summary>
         /// Closes the current connection; every getter calls it before each normal return,
         /// including the early returns for missing or empty values.
         /// </summary>
         public void freeConnection()
         {
             connection.Close();
         }

         /// <summary>
         /// Prepares the connection objects at construction; each getter calls setConnection again,
         /// so this first set is replaced on the first call.
         /// </summary>
         public PassportInfo()
         {
             setConnection();
         }
                
         /// <summary>
         /// Copies exactly 39 bytes of truncated_name into name with no terminator and returns 1;
         /// the caller's buffer must hold 39 bytes.
         /// </summary>
         unsafe public int getTruncatedName(sbyte *fileNo,byte *name)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            // fileNo must point to a zero-terminated 8-bit string; the string constructor reads up
            // to that terminator.
            fileNumber = new string(fileNo);
            query = "SELECT truncated_name from pdata where file_number = ?";
            command.CommandText = query;
            // ODBC binds parameters by position to the ? marker, so the name given here does not
            // need to match anything in the SQL.
            command.Parameters.AddWithValue("@file_number", fileNumber);
                connection.Open();
            Reader = command.ExecuteReader();
            // The result of Read is not checked; with no matching row there is no current row, and
            // the GetBytes call below throws.
            Reader.Read();
            // The width 39 is used for the array, the copy and the loop; changing one means
            // changing all three.
            temp = new byte[39];
            temp.Initialize();
            Reader.GetBytes(0, 0, temp, 0, 39);
            for(i=0;i<39;i++)
            name[i] = temp[i];
            freeConnection();
            return 1;
        }

        /// <summary>
        /// Copies the 9 bytes of passport_no into docNum and returns 1; docNum must hold 9 bytes
        /// and gets no terminator.
        /// </summary>
        unsafe public int getDocNumber(sbyte *fileNo,byte *docNum)
        {
            int i;
            byte[] temp;
            var fileNumber = new string(fileNo);
            // Writes the decoded file number to standard output on every call.
            Console.WriteLine(fileNumber);
            temp = null;
            setConnection();
            query = "SELECT passport_no from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            temp = new byte[9];
            temp.Initialize();
            // The reader is closed and the command run again, so the bytes are copied from a fresh
            // reader positioned on the first row.
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, 9);
            for (i = 0; i < 9; i++)
                docNum[i] = temp[i];
            freeConnection();
            return 1;
        }

        /// <summary>
        /// Copies nationality into nation, sized by the length of the column's text form, and
        /// returns 1 rather than that length, so the caller cannot learn the length from the
        /// result.
        /// </summary>
        unsafe public int getNationality(sbyte *fileNo,byte *nation)
        {
            int i,len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT nationality from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            // The character count of the value's string form is used as the number of bytes to
            // copy; for single-byte text the two agree. A database null gives an empty string
            // here, so len becomes 0.
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            // A fresh reader is opened and moved to the same first row before GetBytes copies len
            // bytes from offset 0.
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                nation[i] = temp[i];
            freeConnection();
            return 1;
       }

        /// <summary>
        /// Reads dob_yyyymmdd as text and rewrites it in place in dob as six digits plus a zero
        /// byte; returns 1.
        /// </summary>
        unsafe public int getDOB(sbyte *fileNo,byte *dob)
        {
            int i,len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT dob_yyyymmdd from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            // dob receives the full text first, so it must hold at least len bytes, and at least
            // 10 because indices up to 9 are read back below.
            for (i = 0; i < len; i++)
                dob[i] = temp[i];
            // Keeps bytes 2-3, 5-6 and 8-9, dropping the century and the separators at 4 and 7:
            // text of form YYYY-MM-DD becomes YYMMDD with a terminator at index 6. Each move reads
            // an index before it is overwritten, so the in-place shift is correct in this order.
            dob[0] = dob[2];
            dob[1] = dob[3];
            dob[2] = dob[5];
            dob[3] = dob[6];
            dob[4] = dob[8];
            dob[5] = dob[9];
            dob[6] = 0;
            freeConnection();
            return 1;
        }

        /// <summary>
        /// Copies the sex column text into sex without a terminator and returns 1; the buffer must
        /// hold the value's full length.
        /// </summary>
        unsafe public int getSex(sbyte *fileNo,byte *sex)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            int len;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT sex from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                sex[i] = temp[i];
            freeConnection();
            return 1;
        }

        /// <summary>
        /// Same compaction as getDOB, applied to date_expiry: 10-character separated text becomes
        /// six digits and a terminator at index 6; returns 1 and needs at least 10 bytes of buffer.
        /// </summary>
        unsafe public int getDOE(sbyte *fileNo,byte *doe)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            int len;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT date_expiry from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                doe[i] = temp[i];
            doe[0] = doe[2];
            doe[1] = doe[3];
            doe[2] = doe[5];
            doe[3] = doe[6];
            doe[4] = doe[8];
            doe[5] = doe[9];
            doe[6] = 0;
            freeConnection();
            return 1;
        }

        /// <summary>
        /// Copies full_name into fullName with no terminator and returns the byte count copied,
        /// which is the only way the caller learns where the name ends.
        /// </summary>
        unsafe public int getFullName(sbyte *fileNo,byte *fullName)
        {
            int i, len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT full_name from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                fullName[i] = temp[i];
            freeConnection();
            return len;
        }

        /// <summary>
        /// Counts alias rows for the file number and reports the count three ways: as the return
        /// value, truncated to one byte in others[0], and as its decimal digit count in *sizebuf.
        /// </summary>
        unsafe public int getNumOtherNames(sbyte *fileNo,byte *others,int *sizebuf)
        {
            String fileNumber = null;
            Int32 nRow;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT COUNT(*) from alias where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
             // The byte cast keeps only the low 8 bits, so a count of 300 is stored as 44 while
             // the return value keeps 300. The next line stores the length of the count's decimal
             // text: 12 aliases give 2.
             others[0] = (byte) Reader.GetInt32(0);
             *sizebuf = Reader.GetValue(0).ToString().Length;
            nRow = Reader.GetInt32(0);
            freeConnection();
            return nRow;
        }

        /// <summary>
        /// Copies alias_name from the zero-based row i of the file's alias rows into otherName,
        /// without a terminator, and returns its length; rows are taken in the order the data
        /// source returns them.
        /// </summary>
        unsafe public int getOtherName(sbyte *fileNo,byte *otherName,int i)
        {
            int j;
            String fileNumber = null;
            byte[] temp;
            int len;
            // A copy of i is kept because the first loop consumes i and the second pass over a
            // fresh reader needs the same count.
            int row = i;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT alias_name from alias where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            // Runs i+1 times so the reader ends on row i: i = 0 reads once and stops on the first
            // row, i = 2 reads three times. Read results are not checked, so i must be below the
            // count from getNumOtherNames.
            while (i >= 0)
            {
                Reader.Read();
                i--;
            }
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            // Repeats the same positioning on the new reader before the bytes are copied.
            while (row >= 0)
            {
                Reader.Read();
                row--;
            }
            Reader.GetBytes(0, 0, temp, 0, len);
            for (j=0;j<len;j++)
            otherName[j] = temp[j];
            freeConnection();
            return len;
        }

        /// <summary>
        /// Reads dob_yyyymmdd and keeps the four-digit year: text of form YYYY-MM-DD becomes
        /// YYYYMMDD with a zero byte at index 8, and the fixed width 8 is returned.
        /// </summary>
        unsafe public int getFullDOB(sbyte* fileNo, byte* fullDOB)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            int len;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT dob_yyyymmdd from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                fullDOB[i] = temp[i];
            // Bytes 0-3 stay in place; only month and day shift left over the separators at 4 and
            // 7.
            fullDOB[4] = fullDOB[5];
            fullDOB[5] = fullDOB[6];
            fullDOB[6] = fullDOB[8];
            fullDOB[7] = fullDOB[9];
            fullDOB[8] = 0;
            freeConnection();
            return 8;
        }

        /// <summary>
        /// Copies place_of_birth into placeBirth without a terminator and returns its length.
        /// </summary>
        unsafe public int getPlaceBirth(sbyte *fileNo,byte *placeBirth)
        {
            int i, len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT place_of_birth from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                placeBirth[i] = temp[i];
            freeConnection();
            return len;
        }

        /// <summary>
        /// Copies permanent_address into addr without a terminator and returns its length; addr
        /// must hold the full value.
        /// </summary>
        unsafe public int getPermAddr(sbyte *fileNo,byte *addr)
        {
            int i, len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT permanent_address from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                addr[i] = temp[i];
            freeConnection();
            return len;
        }

        /// <summary>
        /// Compacts date_issue the same way as getFullDOB: YYYY-MM-DD text becomes YYYYMMDD with a
        /// terminator at index 8, and 8 is returned; the buffer needs at least 10 bytes.
        /// </summary>
        unsafe public int getDateIssue(sbyte *fileNo,byte *dateIssue)
        {
            int i, len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT date_issue from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                dateIssue[i] = temp[i];
            dateIssue[4] = dateIssue[5];
            dateIssue[5] = dateIssue[6];
            dateIssue[6] = dateIssue[8];
            dateIssue[7] = dateIssue[9];
            dateIssue[8] = 0;
            freeConnection();
            return 8;
        }

        /// <summary>
        /// Compacts the personalization timestamp into 14 digits. For text of form YYYY-MM-DD
        /// hh:mm:ss, the year stays and the pairs at 5, 8, 11, 14 and 17 move left, giving
        /// YYYYMMDDhhmmss with a zero byte at index 14. Returns 14, and the buffer needs at least
        /// 19 bytes.
        /// </summary>
        unsafe public int getTimestampPers(sbyte *fileNo,byte *dttimePers)
        {
            int i, len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT personalization_timestamp from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                dttimePers[i] = temp[i];
            dttimePers[4] = dttimePers[5];
            dttimePers[5] = dttimePers[6];
            dttimePers[6] = dttimePers[8];
            dttimePers[7] = dttimePers[9];
            dttimePers[8] = dttimePers[11];
            dttimePers[9] = dttimePers[12];
            dttimePers[10] = dttimePers[14];
            dttimePers[11] = dttimePers[15];
            dttimePers[12] = dttimePers[17];
            dttimePers[13] = dttimePers[18];
            dttimePers[14] = 0;
            freeConnection();
            return 14;
        }

        /// <summary>
        /// Copies place_issue into placeIssue without a terminator and returns its length.
        /// </summary>
        public unsafe int getPlaceIssue(sbyte *fileNo,byte *placeIssue)
        {
            int i, len;
            byte[] temp;
            String fileNumber = null;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT place_issue from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            Reader.Read();
            len = Reader.GetValue(0).ToString().Length;
            temp = new byte[len];
            temp.Initialize();
            Reader.Close();
            Reader = command.ExecuteReader();
            Reader.Read();
            Reader.GetBytes(0, 0, temp, 0, len);
            for (i = 0; i < len; i++)
                placeIssue[i] = temp[i];
            freeConnection();
            return len;
        }

        /// <summary>
        /// Checks that a row exists: no matching row or an empty value returns 0 with nothing
        /// written; otherwise it copies the bytes and returns their length.
        /// </summary>
        public unsafe int getFathersName(sbyte *fileNo,byte *fname)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            int len;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT father_name from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            if (Reader.Read())
            {
                len = Reader.GetValue(0).ToString().Length;
                // An empty string and a database null both give length 0 here, so both take this
                // early return.
                if (len == 0)
                {
                    freeConnection();
                    return 0;
                }
                temp = new byte[len];
                temp.Initialize();
                Reader.Close();
                Reader = command.ExecuteReader();
                Reader.Read();
                Reader.GetBytes(0, 0, temp, 0, len);
                for (i = 0; i < len; i++)
                    fname[i] = temp[i];
                freeConnection();
                return len;
            }
            else
            {
                freeConnection();
                return 0;
            }
        }

        /// <summary>
        /// Same flow as getFathersName for mother_name: 0 when there is no row or the value is
        /// empty, otherwise the copied length.
        /// </summary>
        public unsafe int getMothersName(sbyte *fileNo,byte *mname)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            int len;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT mother_name from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            if (Reader.Read())
            {
                len = Reader.GetValue(0).ToString().Length;
                if (len == 0)
                {
                    freeConnection();
                    return 0;
                }
                else
                {
                    temp = new byte[len];
                    temp.Initialize();
                    Reader.Close();
                    Reader = command.ExecuteReader();
                    Reader.Read();
                    Reader.GetBytes(0, 0, temp, 0, len);
                    for (i = 0; i < len; i++)
                        mname[i] = temp[i];
                    freeConnection();
                    return len;
                }
            }
            else
            {
                freeConnection();
                return 0;
            }
        }

        /// <summary>
        /// Same flow as getFathersName for spouse_name: 0 for no row or an empty value, otherwise
        /// the copied length.
        /// </summary>
        public unsafe int getSpouseName(sbyte *fileNo,byte *sname)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            int len;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT spouse_name from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            if (Reader.Read())
            {
                len = Reader.GetValue(0).ToString().Length;
                if (len == 0)
                {
                    freeConnection();
                    return 0;
                }
                else
                {
                    temp = new byte[len];
                    temp.Initialize();
                    Reader.Close();
                    Reader = command.ExecuteReader();
                    Reader.Read();
                    Reader.GetBytes(0, 0, temp, 0, len);
                    for (i = 0; i < len; i++)
                        sname[i] = temp[i];
                    freeConnection();
                    return len;
                }
            }
            else
            {
                freeConnection();
                return 0;
            }
        }

        /// <summary>
        /// Writes old_passport_no into a signed-byte buffer followed by a zero byte, so the buffer
        /// needs len + 1 bytes; returns 1 when a value was written and 0 when there is no row or
        /// the value is empty.
        /// </summary>
        public unsafe int getOldPassportNum(sbyte *fileNo,sbyte *passNum)
        {
            int i;
            byte[] temp;
            String fileNumber = null;
            int len;
            temp = null;
            setConnection();
            fileNumber = new string(fileNo);
            query = "SELECT old_passport_no from pdata where file_number = ?";
            command.CommandText = query;
            command.Parameters.AddWithValue("@file_number", fileNumber);
            connection.Open();
            Reader = command.ExecuteReader();
            if (Reader.Read())
            {
                len = Reader.GetValue(0).ToString().Length;
                if (len == 0)
                {
                    freeConnection();
                    return 0;
                }
                temp = new byte[len];
                temp.Initialize();
                Reader.Close();
                Reader = command.ExecuteReader();
                Reader.Read();
                Reader.GetBytes(0, 0, temp, 0, len);
                for (i = 0; i < len; i++)
                    passNum[i] = (sbyte)temp[i];
                Reader.Close();
            }
            else
            {
                freeConnection();
                return 0;
            }
            // The terminator goes right after the copied bytes and is reached only from the branch
            // that copied them.
            passNum[len] = 0;
            freeConnection();
            return 1;
        }
    }

}
