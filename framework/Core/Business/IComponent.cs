using Welririx.Core;

namespace Welririx.Core.Business
{
	/// <summary>The base of every business object; what CompList holds.</summary>
	public interface IComponent
	{
		object PrimaryKey { get; }
		Component Parent { set; }
		string TablesProductFamily { get; }
		bool IsLoaded { get; }

		Result Add();
		Result Update();
		Result Delete();
		Result LoadByKey();
		Result LoadByID();
		Result Clear();

		Result BeginTransaction();
		Result CommitTransaction();
		Result RollBackTransaction();

		object GetProperty(string name);
		void SetProperty(string name, object value);

		bool IsDirty();
		void SetClean();
		void SetDirty();
	}

	/// <summary>A code-table value: its code is its key; LoadByKey says "no data found" for an unknown code.</summary>
	public interface IComponentCode : IComponent
	{
		string Code { get; set; }
		bool IsNullRec { get; }
	}

	/// <summary>A component read as a whole.</summary>
	public interface IReadOnlyComponent
	{
		Result Load();
	}

	/// <summary>A row that links two components.</summary>
	public interface ILinkComponentBase
	{
		Result Delete();
	}
}
