namespace Welririx.Core.Business
{
	/// <summary>The base of every business object; what CompList holds.</summary>
	public interface IComponent
	{
		object PrimaryKey { get; }
	}
}
