/*
 * Every page gets its own DbHelper, opened when the page is built.
 */
using System;
using AlleNex.DAL;
namespace AlleNex.Pages
{
	public class BasePage: System.Web.UI.Page
	{
		public DbHelper dbHelper=new DbHelper();

		public virtual void Page_Unload(object sender, EventArgs e)
		{
		}
	}
}
