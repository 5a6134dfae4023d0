// Stand-in for the application framework, a host program that is not here: its results,
// components, sessions and SQL Server database (an in-memory DataSet), and the namespaces that
// the project names and that hold no stand-in type.
namespace Welririx.Core.BMO.Pricing { }
namespace Welririx.Core.Business { }
namespace Welririx.Core.Utils { }
namespace Welririx.Core.Vdk { }
namespace Welririx.Utility.InternationalizationUtil { }

namespace Welririx.Utilities
{
	#region using directives

    using System;
	#endregion

	/// <summary>How grave a Result is.</summary>
	public enum ResultSeverity { Debug, Warning, Error }

	/// <summary>The outcome of an operation; code 0 is success.</summary>
	public class Result
	{
		public static readonly Result Success = new Result(0, ResultSeverity.Debug, "Success", null);
		public readonly int Code;
		public readonly string Description;

		public Result(int code, ResultSeverity severity, string description, Exception exception)
		{
			Code = code;
			Description = exception == null ? description : description + ": " + exception.Message;
		}

		public bool IsSuccess { get { return Code == 0; } }
		public bool HasFailed { get { return Code != 0; } }

		/// <summary>Sums two results, keeping the first failure.</summary>
		public static Result operator +(Result first, Result second) { return first.HasFailed ? first : second; }
	}

	/// <summary>Values that stand for "no value".</summary>
	public static class NullDefault
	{
		public const int IntDefault = int.MinValue;
	}
}

namespace Welririx.CorporateLibrary
{
	#region using directives

    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Linq;
	#endregion

	/// <summary>Creates the components of the application.</summary>
	public static class ServerApplication
	{
		/// <summary>Creates the class of that full name from the loaded assemblies.</summary>
		public static object NewComponent(string typeName, string user)
		{
			return Activator.CreateInstance(AppDomain.CurrentDomain.GetAssemblies()
				.Select(assembly => assembly.GetType(typeName)).First(type => type != null));
		}
	}

	/// <summary>A user's components by key, in the order added.</summary>
	public class ComponentList : OrderedDictionary
	{
		public ComponentList(string user) { }
	}

	/// <summary>The user's session: its values by key.</summary>
	public class Context : Hashtable
	{
		public Context(string user) { CurrentUser = user; }

		public string CurrentUser { get; private set; }
	}
}

namespace Welririx.Data
{
	#region using directives

    using System.Data;
    using global::Welririx.Utilities;
	#endregion

	/// <summary>The database; the changes since the last commit form the open transaction.</summary>
	public static class Database
	{
		public static readonly DataSet Data = new DataSet();

		/// <summary>Begins a transaction; fails while another one holds changes.</summary>
		public static Result BeginTransaction()
		{
			return Data.HasChanges() ? new Result(1, ResultSeverity.Error, "A transaction is open", null) : Result.Success;
		}

		public static void Commit() { Data.AcceptChanges(); }
		public static void Rollback() { Data.RejectChanges(); }
	}
}
