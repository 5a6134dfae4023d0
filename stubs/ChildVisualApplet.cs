// Stand-in for the application framework's applets and grids, a host program that is not here.
// The host drives an applet through its public members; ASP.NET renders its window.
namespace Welririx.UI.Web
{
	#region using directives

    using System;
    using System.Collections;
    using System.IO;
    using System.Web.Hosting;
    using global::Welririx.CorporateLibrary;
    using global::Welririx.Data;
    using global::Welririx.UI.Web.Controls;
    using global::Welririx.Utilities;
	#endregion

	/// <summary>An applet that opens a window of its own.</summary>
	public abstract class ChildVisualApplet
	{
		private static WindowHost _host;
		private ComponentList _compList;
		private Hashtable _controlValues = new Hashtable();
		private string _windowUrl;

		public Context VContext { get; set; }
		public Hashtable Grids { get; private set; } = new Hashtable();
		public ArrayList Messages { get; } = new ArrayList();
		public bool IsClean { get; protected set; }

		protected abstract string PageUrl { get; }
		protected string PagePath { get { return ""; } }
		protected ComponentList CompList { get { return _compList ?? (_compList = new ComponentList(CurrentUser)); } }
		protected string CurrentUser { get { return VContext.CurrentUser; } }

		/// <summary>The framework's suspend, at the end of a request.</summary>
		public void Suspend(bool final) { SaveStateSettings(final); }

		/// <summary>The framework's resume, at the start of a request.</summary>
		public Result Resume() { return RetrieveStateSettings(); }

		/// <summary>The framework's detach of the subscriber.</summary>
		public void Detach() { CleanUpStateSettings(); }

		/// <summary>Raises a grid's add-records event for the rows in its AddedRows.</summary>
		public Result RaiseGridAddRecords(string gridId) { return AddGridRows((GridState)Grids[gridId]); }

		/// <summary>Returns the HTML of the open window, with its control values and grid rows.</summary>
		public string RenderWindow()
		{
			if (_host == null)
				_host = (WindowHost)ApplicationHost.CreateApplicationHost(typeof(WindowHost), "/",
					Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')));
			Hashtable gridRows = new Hashtable();
			foreach (DictionaryEntry grid in Grids)
				gridRows[grid.Key] = ((GridState)grid.Value).Rows;
			return _host.Render(_windowUrl.TrimStart('/'), _controlValues, gridRows);
		}

		protected virtual Result InitialLoad() { return Result.Success; }
		protected virtual Result AddGridRows(GridState grid) { return Result.Success; }

		/// <summary>Saves the framework's part of the applet: components, grids, control values, window.</summary>
		protected virtual void SaveStateSettings(bool final)
		{
			SaveStateValue("Applet", new object[] { _compList, Grids, _controlValues, _windowUrl });
		}

		protected virtual Result RetrieveStateSettings()
		{
			object[] state = (object[])GetStateValue("Applet");
			_compList = (ComponentList)state[0];
			Grids = (Hashtable)state[1];
			_controlValues = (Hashtable)state[2];
			_windowUrl = (string)state[3];
			return Result.Success;
		}

		protected virtual void CleanUpStateSettings() { ClearStateValue("Applet"); }

		protected void SetControlValue(string id, object value) { _controlValues[id] = value; }

		protected void SetGridDataSource(string gridId, object source)
		{
			GridState grid = new GridState { DataSource = source };
			grid.Refresh(true);
			Grids[gridId] = grid;
		}

		/// <summary>Records the window (no window is sized here) and loads it.</summary>
		protected Result OpenModalWindow(string url, int width, int height, string title)
		{
			_windowUrl = url;
			return InitialLoad();
		}

		protected Result OpenMessageBox(string text)
		{
			Messages.Add(text);
			return Result.Success;
		}

		protected Result BeginTransaction(object component) { return Database.BeginTransaction(); }
		protected void Commit(object component) { Database.Commit(); }
		protected void Rollback(object component) { Database.Rollback(); }

		/// <summary>
		/// Makes an item of the collection's item class (its name less "Collection") for each row, with
		/// the properties named by the row's DataFields set, and puts it in editRows.
		/// </summary>
		protected Result BindGridData(GridState grid, object source, IEnumerator rows, bool isNew, ComponentList editRows, out bool anyErr)
		{
			string itemType = source.GetType().FullName;
			anyErr = false;
			while (rows.MoveNext())
			{
				object item = ServerApplication.NewComponent(itemType.Remove(itemType.LastIndexOf("Collection")), CurrentUser);
				foreach (DictionaryEntry field in (IDictionary)rows.Current)
				{
					try
					{
						var property = item.GetType().GetProperty((string)field.Key);
						property.SetValue(item, Convert.ChangeType(field.Value, property.PropertyType));
					}
					catch (Exception ex)
					{
						anyErr = true;
						return new Result(1, ResultSeverity.Error, "Cannot set " + field.Key + " to '" + field.Value + "'", ex);
					}
				}
				editRows.Add(editRows.Count, item);
			}
			return Result.Success;
		}

		/// <summary>Keeps a value in the session, under the applet's type.</summary>
		protected void SaveStateValue(string id, object value) { VContext[GetType() + id] = value; }
		protected object GetStateValue(string id) { return VContext[GetType() + id]; }
		protected void ClearStateValue(string id) { VContext.Remove(GetType() + id); }
	}

	/// <summary>A grid's data source, the rows it shows and the rows the user added.</summary>
	public class GridState
	{
		public object DataSource { get; set; }
		public ArrayList AddedRows { get; } = new ArrayList();
		public ArrayList Rows { get; } = new ArrayList();

		/// <summary>Drops the added rows, as saved.</summary>
		public void AcceptEdits() { AddedRows.Clear(); }

		/// <summary>Reads the rows shown, as property-to-value Hashtables, from the data source again.</summary>
		public void Refresh(bool reload)
		{
			Rows.Clear();
			foreach (object item in (IEnumerable)DataSource)
			{
				Hashtable row = new Hashtable();
				foreach (var property in item.GetType().GetProperties())
					row[property.Name] = property.GetValue(item);
				Rows.Add(row);
			}
		}
	}
}
