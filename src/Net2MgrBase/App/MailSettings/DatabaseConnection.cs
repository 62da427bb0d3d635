/*
 * Wraps one SqlConnection used to check for a database file on the system drive, to test whether a
 * query returns rows, and to run patch scripts. Call OpenConnection before the patch methods. They
 * go through ExecuteScalar, which needs an open connection. HasAnyRecords goes through
 * SqlDataAdapter.Fill, which opens a closed connection itself and closes it again. Dispose only
 * closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Net2MgrBase.Properties;

namespace App.MailSettings
{
    /************************************************************************************/
    /* CLASS DatabaseConnection - the DatabaseConnection class opens a database connection and applies database patches.
     * 
     ************************************************************************************/
    class DatabaseConnection : IDisposable
    {
        #region Variables
        /// <summary>
        /// Created in the constructor and shared by every query and patch below.
        /// </summary>
        SqlConnection connection;
        #endregion


        #region Properties
        public DatabaseConnection(string connectionString)
        {

            connection = new SqlConnection(connectionString);
        }
        #endregion



        #region Basic Methods
        public void OpenConnection() // open connection to database
        {

            // Only a Closed connection is opened, so calling this on an already open connection
            // does nothing.
            if (connection != null)
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
        }
        #endregion


        #region Database Patches
        public static bool DatabaseFileExists()// test procedure to see if file is existing on the disk
        {

            // Path.GetPathRoot of the system directory gives the drive root, for example "C:\" for
            // "C:\Windows\System32". The resource text is appended to that root as the file path.
            return File.Exists(Path.GetPathRoot(Environment.SystemDirectory) + Localization.StringResources.Text344());


        }
        public bool HasAnyRecords()
        {
            DataSet dataSet = ExecuteQuery(Localization.StringResources.Text345());
            // A missing result, or one with no table, is raised as an exception rather than
            // reported as false.
            if (dataSet == null || dataSet.Tables == null || dataSet.Tables.Count < 1 || dataSet.Tables[0].Rows == null)
            {
                throw new Exception(Localization.StringResources.Text346());
            }

            return dataSet.Tables[0].Rows.Count > 0;
        }

        public bool AddEventRecordPatch() // apply the event record patch
        {
            // The script comes from the Patch_AddEventRecord resource. Any SQL error propagates as
            // an exception, so the true return only means the script ran.
            string patch = Resources.Patch_AddEventRecord;

            ExecuteScalarText(patch);
            return true;
        }
        public bool ApplyStartupPatch()
        {
            ExecuteScalarText(Localization.StringResources.Text347());
            return true;

        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Exceptions from Close are swallowed so Dispose itself does not throw.
        /// </summary>
        public void Dispose()
        {
            if (connection != null)
            {
                try
                {
                    connection.Close();
                }
                catch
                {

                }
            }
        }

        #endregion

        #region Basic SQL methods
        DataSet ExecuteQuery(string sql)
        {

            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                using (SqlCommand command = new SqlCommand(sql, connection))
                {

                    adapter.SelectCommand = command;
                    DataSet result = new DataSet();
                    // Fill opens the connection if it is closed and restores that closed state
                    // afterwards.
                    adapter.Fill(result);
                    return result;

                }
            }
        }
        string ExecuteScalarText(string sql)
        {

            using (SqlDataAdapter adapter = new SqlDataAdapter())
            {
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    // ExecuteScalar yields the first column of the first row, or null when there
                    // are no rows. A database NULL comes back as DBNull, whose text is empty.
                    object obj = command.ExecuteScalar();

                    if (obj == null)
                    {
                        return Localization.StringResources.Text348();
                    }
                    else
                    {
                        return obj.ToString();
                    }
                }
            }
        }
        #endregion

    }

}
