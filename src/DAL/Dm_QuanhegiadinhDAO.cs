/*
 * Reads and writes Dm_Quanhegiadinh rows in SQL Server, mostly through stored procedures named
 * sp_Dm_Quanhegiadinh_ with the suffixes Ins, Upd, InsUpd, Del, Select, GetEntityByID and Load.
 * Each public method builds its own SqlConnection from the inherited ConnectionString inside a
 * using block, so calls share no connection or transaction and each write stands alone. The write
 * methods copy the entity's four properties onto parameters of the same names, and the read
 * methods turn each reader row back into an entity through GetOnlyOneEntityFromReader. A
 * SqlException is rethrown as a plain Exception that keeps its message, while other exception
 * types pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Data access for Dm_Quanhegiadinh built on BaseDAO, which supplies the ConnectionString that
    /// every method here uses.
    /// </summary>
    public class Dm_QuanhegiadinhDAO : BaseDAO
    {
        /// <summary>
        /// Adds no setup of its own, so ConnectionString is whatever BaseDAO's parameterless
        /// constructor leaves it as.
        /// </summary>
        public Dm_QuanhegiadinhDAO()
        {
        }
        /// <summary>
        /// constructor, database connection string
        /// </summary>
        /// <param name="strConnect"></param>
        public Dm_QuanhegiadinhDAO(string strConnect)
            : base(strConnect)
        {
        }

        /// <summary>
        /// Insert an entity
        /// </summary>
        public void Create(Dm_Quanhegiadinh objDm_Quanhegiadinh)
        {
            try
            {
                // The using block disposes the connection when the block ends, including when
                // ExecuteNonQuery throws, so a failed insert does not leave a connection open.
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_Ins", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // No size is given, so SqlClient takes the parameter length from the value
                    // that is sent.
                    cmd.Parameters.Add("@Quanhegiadinhid", SqlDbType.VarChar).Value = objDm_Quanhegiadinh.Quanhegiadinhid;
                    cmd.Parameters.Add("@Tenquanhegiadinh", SqlDbType.NVarChar).Value = objDm_Quanhegiadinh.Tenquanhegiadinh;
                    // If a string property is null, the parameter Value is null rather than
                    // DBNull, and SqlClient treats such a parameter as not supplied. The procedure
                    // then fails unless it declares a default for that parameter.
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Quanhegiadinh.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Quanhegiadinh.Ischangeable;

                    // The connection is opened only after the command is fully built and just
                    // before it runs, which keeps it open for as short a time as possible.
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                // Only the message and the SqlException's own InnerException are kept, so the SQL
                // error number and state are not in the exception that is thrown here. Callers
                // have to catch Exception, not SqlException.
                throw new Exception(myException.Message, myException.InnerException);
            }

        }


        /// <summary>
        /// Update an entity
        /// </summary>
        public void Update(Dm_Quanhegiadinh objDm_Quanhegiadinh)
        {
            try
            {

                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    // Sends the same four parameters as Create. Which row changes, and what
                    // happens when no row matches, is decided inside the stored procedure.
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Quanhegiadinhid", SqlDbType.VarChar).Value = objDm_Quanhegiadinh.Quanhegiadinhid;
                    cmd.Parameters.Add("@Tenquanhegiadinh", SqlDbType.NVarChar).Value = objDm_Quanhegiadinh.Tenquanhegiadinh;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Quanhegiadinh.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Quanhegiadinh.Ischangeable;

                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// Insert or Update an entity
        /// </summary>
        public void Create_Update(Dm_Quanhegiadinh objDm_Quanhegiadinh, string IsAddEdit)
        {
            try
            {

                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The procedure reads this one-character flag to choose between an insert and
                    // an update. The flag value is passed through unchecked.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Quanhegiadinhid", SqlDbType.VarChar).Value = objDm_Quanhegiadinh.Quanhegiadinhid;
                    cmd.Parameters.Add("@Tenquanhegiadinh", SqlDbType.NVarChar).Value = objDm_Quanhegiadinh.Tenquanhegiadinh;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Quanhegiadinh.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Quanhegiadinh.Ischangeable;

                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }


        /// <summary>
        /// get entity from reader
        /// </summary>
        /// <param name="reader"></param>
        public Dm_Quanhegiadinh GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // The entity is created before the try, so a reader that throws while being read
            // leaves this object unreturned instead of half filled.
            Dm_Quanhegiadinh objDm_Quanhegiadinh = new Dm_Quanhegiadinh();
            try
            {
                // The indexer looks columns up by name, so the reader must return these four
                // columns under these exact names. A NULL column turns into an empty string
                // through DBNull.ToString, never into null.
                objDm_Quanhegiadinh.Quanhegiadinhid = reader["Quanhegiadinhid"].ToString();
                objDm_Quanhegiadinh.Tenquanhegiadinh = reader["Tenquanhegiadinh"].ToString();
                objDm_Quanhegiadinh.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean throws InvalidCastException on a NULL value. The handler below
                // catches only SqlException, so that error reaches the caller unchanged.
                objDm_Quanhegiadinh.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Quanhegiadinh;
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }


        /// <summary>
        /// Delete an entity
        /// </summary>
        public void Delete(Dm_Quanhegiadinh objDm_Quanhegiadinh)
        {

            // Only Quanhegiadinhid is read from the entity, so this overload behaves the same as
            // Delete(string) with that id.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Quanhegiadinhid", SqlDbType.VarChar).Value = objDm_Quanhegiadinh.Quanhegiadinhid;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }
        /// <summary>
        /// Delete an entity
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A null id becomes a parameter that is not supplied, so the procedure fails
                    // unless it has a default for it.
                    cmd.Parameters.Add("@Quanhegiadinhid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }


        /// <summary>
        /// select an entity by query criteria
        /// </summary>
        /// <param name="strFilterExp"></param>
        public List<Dm_Quanhegiadinh> SelectAllEntity(string strFilterExp)
        {
            // When the procedure returns no rows, the caller gets this empty list, never null.
            List<Dm_Quanhegiadinh> myCollection = new List<Dm_Quanhegiadinh>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {

                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter is passed as a parameter, and how it is applied is decided inside
                    // the stored procedure.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    cnn.Open();

                    // CloseConnection closes the connection when the reader is disposed. The outer
                    // using would dispose it anyway, so this adds nothing once the reader's using
                    // block ends.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {

                            myCollection.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                    return myCollection;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// Select an entity
        /// </summary>
        /// <param name="strIDEntity"></param>
        public Dm_Quanhegiadinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            // When no row matches, the caller gets this default-constructed entity rather than
            // null, so the caller has to check its fields to tell "not found" apart from a real
            // row.
            Dm_Quanhegiadinh objDm_Quanhegiadinh = new Dm_Quanhegiadinh();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {

                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@quanhegiadinhid", SqlDbType.NVarChar).Value = strIDEntity;
                    cnn.Open();

                    // SingleRow asks the provider for at most one row. Only the first row is
                    // mapped even if the id matches more than one.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {

                            objDm_Quanhegiadinh = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                    return objDm_Quanhegiadinh;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// check exits id in database
        /// </summary>
        /// <param name="strID"></param>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    // A direct parameterized query rather than a stored procedure. It returns one
                    // row for each stored match of the id.
                    SqlCommand cmd = new SqlCommand("Select QuanHeGiaDinhID from Dm_Quanhegiadinh Where (QuanHeGiaDinhID=@QuanHeGiaDinhID)", cnn);
                    cmd.CommandType = CommandType.Text;
                    // A null id is sent as an empty string, so the query simply finds no row
                    // instead of failing with a missing parameter.
                    cmd.Parameters.Add("@QuanHeGiaDinhID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable sourceData = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    cnn.Open();
                    adapter.Fill(sourceData);
                    // Fill always returns the DataTable created above, so the null test never
                    // fails. The method returns the number of matching rows, for example 0 when
                    // the id is absent and 1 when it exists once, so callers can treat any
                    // non-zero value as "exists".
                    if (sourceData != null && sourceData.Rows.Count != 0)
                        return sourceData.Rows.Count;
                    else return 0;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// load data into listview
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Quanhegiadinh_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    // The name "LOADDATA" is only the DataTable's TableName. Its columns come from
                    // whatever the _Load procedure selects.
                    DataTable sourceData = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    cnn.Open();
                    adapter.Fill(sourceData);
                    // The table is returned from inside the using block. It is already fully
                    // filled, so disposing the connection afterwards does not affect it.
                    return sourceData;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

    }
}
