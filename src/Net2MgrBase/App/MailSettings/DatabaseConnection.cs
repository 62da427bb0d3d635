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

            if (connection != null)
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
        }
        #endregion


        #region Database Patches
        public static bool DatabaseFileExists()// test procedure to see if file is existing on the disk
        {

            return File.Exists(Path.GetPathRoot(Environment.SystemDirectory) + Localization.StringResources.Text344());


        }
        public bool HasAnyRecords()
        {
            DataSet xs = ExecuteQuery(Localization.StringResources.Text345());
            if (xs == null || xs.Tables == null || xs.Tables.Count < 1 || xs.Tables[0].Rows == null)
            {
                throw new Exception(Localization.StringResources.Text346());
            }

            return xs.Tables[0].Rows.Count > 0;
        }

        public bool AddEventRecordPatch() // apply the event record patch
        {
            string im = Resources.Patch_AddEventRecord;

            ExecuteScalarText(im);
            return true;
        }
        public bool ApplyStartupPatch()
        {
            ExecuteScalarText(Localization.StringResources.Text347());
            return true;

        }
        #endregion

        #region IDisposable Members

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

            using (SqlDataAdapter An = new SqlDataAdapter())
            {
                using (SqlCommand bg = new SqlCommand(sql, connection))
                {

                    An.SelectCommand = bg;
                    DataSet result = new DataSet();
                    An.Fill(result);
                    return result;

                }
            }
        }
        string ExecuteScalarText(string sql)
        {

            using (SqlDataAdapter An = new SqlDataAdapter())
            {
                using (SqlCommand bg = new SqlCommand(sql, connection))
                {
                    object obj = bg.ExecuteScalar();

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
