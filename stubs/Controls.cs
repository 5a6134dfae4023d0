// Stand-in for the application framework's web controls, a host program that is not here: thin
// subclasses of ASP.NET's own.
namespace Welririx.UI.Web.Controls
{
	#region using directives

    using System;
    using System.Collections;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.UI;
    using System.Web.UI.WebControls;
	#endregion

	/// <summary>Renders pages in ASP.NET's application domain.</summary>
	public class WindowHost : MarshalByRefObject
	{
		/// <summary>Renders a page with the values of its controls and the rows of its grids, by ID.</summary>
		public string Render(string page, Hashtable controlValues, Hashtable gridRows)
		{
			Page.ControlValues = controlValues;
			Page.GridRows = gridRows;
			StringWriter writer = new StringWriter();
			HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, null, writer));
			return writer.ToString();
		}
	}

	/// <summary>A page that shows the values handed to WindowHost.</summary>
	public class Page : System.Web.UI.Page
	{
		internal static Hashtable ControlValues;
		internal static Hashtable GridRows;

		protected override void OnPreRender(EventArgs e)
		{
			foreach (DictionaryEntry value in ControlValues)
				((ITextControl)FindControl((string)value.Key)).Text = Convert.ToString(value.Value);
			foreach (DictionaryEntry rows in GridRows)
				((Grid)FindControl((string)rows.Key)).Rows = (IList)rows.Value;
			base.OnPreRender(e);
		}
	}

	public class NavigationBar : Panel { }
	public class EditBox : TextBox { }
	public class GroupBox : Panel { }

	/// <summary>A column of a Grid.</summary>
	public class GridColumn : Control
	{
		public string DataField { get; set; }
		public string HeaderText { get; set; }
	}

	/// <summary>A grid: a table of its rows in its GridColumn children, a header row first.</summary>
	public class Grid : Control
	{
		public IList Rows { get; set; } = new ArrayList();

		protected override void Render(HtmlTextWriter writer)
		{
			GridColumn[] columns = Controls.OfType<GridColumn>().ToArray();
			writer.Write("<table id=\"{0}\"><tr>", ClientID);
			foreach (GridColumn column in columns)
				writer.Write("<th>{0}</th>", HttpUtility.HtmlEncode(column.HeaderText));
			foreach (IDictionary row in Rows)
			{
				writer.Write("</tr><tr>");
				foreach (GridColumn column in columns)
					writer.Write("<td>{0}</td>", HttpUtility.HtmlEncode(Convert.ToString(row[column.DataField])));
			}
			writer.Write("</tr></table>");
		}
	}
}
