/*
 * Upgrades the database for static page support, and is meant to run once. On submit it checks
 * aClass for an sDir column and stops if one is found. Otherwise it adds static page keys to the
 * serialized config hashtable, adds sDir columns to atopic and aclass, and adds onePage to aclass.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AlleNex.DAL;
namespace AlleNex
{
	public class Upgrade: Pages.BasePage
	{
		public HtmlTable readme;
		public HtmlTable over;
		public HtmlTable upgraded;
		public Button submit;
		public Literal msg;

		public void Page_Load(object sender, EventArgs e)
		{
			// Both result panels start hidden on each request, and only Submit_OnClick shows one.
			over.Visible=false;
			upgraded.Visible=false;
			// Set only on first load, so the script call is appended once.
			if(!Page.IsPostBack) 
				submit.Attributes["onclick"]+="doupgrade(this);";
			
		}

		public override void Page_Unload(object sender, EventArgs e)
		{
			dbHelper.CloseConnection();
		}

		public void Submit_OnClick(object sender, EventArgs e)
		{
			Server.ScriptTimeout=360000;
			//检查是否已经升级
			string strSql;
			DataSet ds=new DataSet();
			// Only the column list is needed, so one row is enough.
			strSql="select top 1 * from aClass";
			dbHelper.AdapterFill(ds,CommandType.Text,strSql);
			DataTable dtb=ds.Tables[0];
			foreach(DataColumn dc in dtb.Columns)
			{
				// An existing sdir column means the upgrade already ran, so the alter statements
				// are skipped.
				if(dc.ColumnName.ToLower()=="sdir")
				{
					upgraded.Visible=true;
					readme.Visible=false;
					return;
				}
			}
			ds.Reset();
			//添加系统配置
			strSql="select config from Aconfig ";
			IDataReader dr=dbHelper.ExecuteReader(CommandType.Text,strSql);
			if(dr.Read())
			{
				Hashtable config=(Hashtable)Serialize.BinDeserializeObject((byte[])dr["config"]);
				// The reader is closed before the update runs.
				dr.Close();
				config["sDir"]="html";
				config["defaultFile"]="default";
				config["sExt"]="htm";
				config["makeStatic"]=false;
				config["remarkStatic"]=false;
				OleDbParameter[] param=new OleDbParameter[]{new OleDbParameter("@config",OleDbType.VarBinary)};
				strSql="update aconfig set config=@config";
				param[0].Value=Serialize.BinSerializeObject(config);
				dbHelper.ExecuteNonQuery(CommandType.Text,strSql,param);
			}
			else
				dr.Close();
			dr=null;
			//添加栏目目录
			strSql="alter table atopic add sDir nvarchar(50) null";
			dbHelper.ExecuteNonQuery(CommandType.Text,strSql);
			strSql="alter table aclass add sDir nvarchar(50) null, onePage bit default 0";
			dbHelper.ExecuteNonQuery(CommandType.Text,strSql);
			// The default covers new rows only, so existing rows are set to 0 here.
			strSql="update aclass set onePage = 0";
			dbHelper.ExecuteNonQuery(CommandType.Text,strSql);
			over.Visible=true;
			readme.Visible=false;
		}
	}
}
