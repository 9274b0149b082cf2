using System;

namespace Welririx.Core
{
	/// <summary>How bad a Result is; Warning and above stop the flow.</summary>
	public enum ResultSeverity
	{
		None = 0,
		Information = 1,
		Warning = 2,
		Error = 3,
		Critical = 4,
		Fatal = 5,
		Exception = 6,
		EXCEPTION = Exception
	}

	/// <summary>
	/// The outcome of a framework or business call: success, success with no data found, or a
	/// failure with its code and text. Results add up with +; the sum fails when a part failed.
	/// </summary>
	[Serializable]
	public class Result
	{
		public const long NoDataFoundCode = 100;

		public long Code { get; private set; }
		public ResultSeverity Severity { get; private set; }
		public string Description { get; private set; }

		public Result() { Description = ""; }
		public Result(long code, ResultSeverity severity, string message)
		{
			Code = code; Severity = severity; Description = message ?? "";
		}
		public Result(long code, ResultSeverity severity, Exception ex)
			: this(code, severity, ex == null ? "" : ex.Message) { }
		public Result(object source, long code, ResultSeverity severity, string message)
			: this(code, severity, message) { }
		public Result(object source, long code, ResultSeverity severity, Exception ex)
			: this(code, severity, ex) { }
		public Result(object source, long code, string message)
			: this(code, ResultSeverity.Error, message) { }

		public static Result Success { get { return new Result(); } }
		public static Result NoDataFound { get { return new Result(NoDataFoundCode, ResultSeverity.Information, "No data found."); } }

		public bool HasFailed { get { return Severity >= ResultSeverity.Warning; } }
		public bool IsSuccess { get { return !HasFailed; } }
		public bool IsNoDataFound { get { return IsSuccess && Code == NoDataFoundCode; } }

		/// <summary>The first failure wins; else "no data found" is kept; else the later result.</summary>
		public static Result operator +(Result a, Result b)
		{
			if (a == null) return b ?? Success;
			if (b == null || a.HasFailed) return a;
			if (b.HasFailed || !a.IsNoDataFound) return b;
			return a;
		}

		public override string ToString()
		{
			return IsSuccess ? "Success" : Severity + " " + Code + ": " + Description;
		}
	}

	/// <summary>Thrown to abort a flow, carrying its Result.</summary>
	public class ResultException : Exception
	{
		public Result Result { get; private set; }
		public ResultException(Result result) : base(result == null ? "" : result.Description) { Result = result; }
	}
}

namespace Welririx.Core
{
	/// <summary>Result codes the framework's callers use.</summary>
	public static class ResultConstants
	{
		public const long ASSERT_FAIL = 9101;
	}

	public static class MiscCodes
	{
		public const long NotComplete = 9102;
	}
}
