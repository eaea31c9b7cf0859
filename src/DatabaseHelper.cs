/*
 * Opens and closes one static MySQL connection to a server on localhost, with database name, port,
 * user and password read from app configuration. OpenDB assigns the connection that CloseDB later
 * closes, so the calls must come in that order. Both methods catch exceptions and return integer
 * status codes instead of throwing.
 */
using System;
using MySql.Data.MySqlClient;

namespace laserPTZ
{
    class DatabaseHelper
    {
        /// <summary>
        /// Stays null until OpenDB gets past reading configuration and constructs it.
        /// </summary>
        public static MySqlConnection mySqlConnect = null;

        /// <summary>
        /// Returns 0 on success and -1 on any failure, after logging the exception.
        /// </summary>
        public static int OpenDB()
        {
            int result = -1;
            try
            {
                string databaseName, port, user, psw, mySqlConn;

                databaseName = ConfigHelper.GetAppConfig("localDatabaseName");
                port = ConfigHelper.GetAppConfig("localDatabasePort");
                user = ConfigHelper.GetAppConfig("localDatabaseUser");
                psw = ConfigHelper.GetAppConfig("localDatabasePassword");

                mySqlConn = "server=" + "localhost" + ";port=" + port + ";user=" + user + ";database=" + databaseName + ";password=" + psw + ";Charset=utf8;Allow User Variables=True";
                mySqlConnect = new MySqlConnection(mySqlConn);
                mySqlConnect.Open();

                result = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("  OpenDB : " + ex.Message);
                result = -1;
            }
            return result;
        }
        /// <summary>
        /// Returns 0 when Close succeeds, the error code of a MySqlException, or -1 on any other
        /// failure.
        /// </summary>
        public static int CloseDB()
        {
            int result = -1;
            try
            {
                // If OpenDB never built a connection, the null reference lands in the general
                // catch, is logged, and -1 is returned.
                mySqlConnect.Close();
                result = 0;
            }
            catch (MySqlException ex)
            {
                // This path returns the server's error code without logging it.
                result = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("  CloseDB : " + ex.Message);
            }
            return result;
        }
    }
}
