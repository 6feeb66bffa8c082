// Stand-in for OleDb and its Access database, which Mono lacks: runs the SQL on SQLite.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
namespace System.Data.OleDb
{
	public enum OleDbType
	{
		VarBinary
	}

	public class OleDbParameter
	{
		public string ParameterName;
		public object Value;

		public OleDbParameter(string name,OleDbType type)
		{
			ParameterName=name;
		}
	}

	public class OleDbConnection
	{
		public SqliteConnection Sqlite;

		public OleDbConnection(string connectionString)
		{
			Sqlite=new SqliteConnection(connectionString);
		}

		public void Open()
		{
			Sqlite.Open();
		}

		public void Close()
		{
			Sqlite.Close();
		}
	}

	public class OleDbCommand
	{
		public CommandType CommandType;
		public Collections.ArrayList Parameters=new Collections.ArrayList();
		public SqliteCommand Sqlite;

		public OleDbCommand(string sql,OleDbConnection conn)
		{
			Sqlite=conn.Sqlite.CreateCommand();
			// Unlike OleDb, which sends SQL unchanged, this rewrites a leading top n as a SQLite
			// limit and splits an alter table add at each comma.
			sql=Regex.Replace(sql,@"(?i)^select top (\d+)(.*)","select$2 limit $1");
			Match alter=Regex.Match(sql,@"(?i)^alter table \w+ add ");
			Sqlite.CommandText=alter.Success?sql.Replace(",",";"+alter.Value):sql;
		}

		public IDataReader ExecuteReader()
		{
			return Prepare().ExecuteReader();
		}

		public int ExecuteNonQuery()
		{
			return Prepare().ExecuteNonQuery();
		}

		public SqliteCommand Prepare()
		{
			Sqlite.CommandType=CommandType;
			foreach(OleDbParameter p in Parameters)
				Sqlite.Parameters.AddWithValue(p.ParameterName,p.Value);
			return Sqlite;
		}
	}

	public class OleDbDataAdapter: Common.DbDataAdapter
	{
		public OleDbDataAdapter(OleDbCommand cmd)
		{
			SelectCommand=cmd.Prepare();
		}
	}
}
