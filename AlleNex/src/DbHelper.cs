/*
 * Wraps one OleDb connection, opened in the constructor and kept open until CloseConnection, and
 * builds commands on it for filling DataSets, reading rows and running statements. Only
 * ExecuteNonQuery passes parameters; the other two calls send their SQL as given. The reader from
 * ExecuteReader uses the same connection.
 */
using System.Configuration;
using System.Data;
using System.Data.OleDb;
namespace AlleNex.DAL
{
	public class DbHelper
	{
		OleDbConnection conn;

		public DbHelper()
		{
			conn=new OleDbConnection(ConfigurationManager.AppSettings["ConnectionString"]);
			conn.Open();
		}

		OleDbCommand Command(CommandType type,string sql,params OleDbParameter[] param)
		{
			OleDbCommand cmd=new OleDbCommand(sql,conn);
			cmd.CommandType=type;
			cmd.Parameters.AddRange(param);
			return cmd;
		}

		public void AdapterFill(DataSet ds,CommandType type,string sql)
		{
			new OleDbDataAdapter(Command(type,sql)).Fill(ds);
		}

		public IDataReader ExecuteReader(CommandType type,string sql)
		{
			return Command(type,sql).ExecuteReader();
		}

		public int ExecuteNonQuery(CommandType type,string sql,params OleDbParameter[] param)
		{
			return Command(type,sql,param).ExecuteNonQuery();
		}

		public void CloseConnection()
		{
			conn.Close();
		}
	}
}
