using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using Welririx.Core;
using Welririx.Core.Localization.AddressLocaleWorkhorse;

namespace Welririx.UI.Web
{
	/// <summary>
	/// Runs applets across requests: creates them by moniker, keeps their instances in the
	/// browser session, restores them on each request and calls their InitView overloads and
	/// rules by name. The applets a web request touches are kept by id for that request, and
	/// saved when it ends (SaveAll).
	/// </summary>
	public static class AppletRuntime
	{
		public const long UnknownMoniker = 9001;
		public const long UnknownInstance = 9002;
		public const long UnknownRule = 9003;
		public const long RuleFailed = 9004;
		private const string SessionKey = "Welririx.Applets";
		private const string RedirectKey = "Welririx.Redirect";
		private const string LiveKey = "Welririx.Live";

		[ThreadStatic] private static IDictionary t_store;
		[ThreadStatic] private static string t_redirect;

		/// <summary>The running applet instances of this browser session, by id.</summary>
		public static IDictionary Store
		{
			get
			{
				HttpContext ctx = HttpContext.Current;
				if (ctx != null && ctx.Session != null)
				{
					IDictionary store = ctx.Session[SessionKey] as IDictionary;
					if (store == null)
						ctx.Session[SessionKey] = store = new Hashtable();
					return store;
				}
				return t_store ?? (t_store = new Hashtable());
			}
		}

		/// <summary>The page the browser goes to when this request ends, or null to stay.</summary>
		public static string Redirect
		{
			get { return HttpContext.Current != null ? (string)HttpContext.Current.Items[RedirectKey] : t_redirect; }
			set { if (HttpContext.Current != null) HttpContext.Current.Items[RedirectKey] = value; else t_redirect = value; }
		}

		/// <summary>The applets this web request has made, by id; null outside a web request.</summary>
		private static Hashtable Live
		{
			get
			{
				HttpContext ctx = HttpContext.Current;
				if (ctx == null)
					return null;
				Hashtable live = ctx.Items[LiveKey] as Hashtable;
				if (live == null)
					ctx.Items[LiveKey] = live = new Hashtable();
				return live;
			}
		}

		/// <summary>The class a moniker names; a generic moniker names the configured locale's class.</summary>
		public static Type FindAppletType(string moniker)
		{
			if (string.IsNullOrEmpty(moniker))
				return null;
			moniker = AddressLocaleHelper.GetLocaleMoniker(moniker);
			if (HttpContext.Current != null)
			{
				try { BuildManager.GetReferencedAssemblies(); }
				catch (Exception) { }
			}
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = asm.GetType(moniker, false);
				if (type != null && typeof(Applet).IsAssignableFrom(type) && !type.IsAbstract)
					return type;
			}
			return null;
		}

		/// <summary>Creates a new applet instance; it is kept once SaveStateSettings has run.</summary>
		public static Result Create(string moniker, string parentId, string callback, out VisualApplet applet)
		{
			applet = null;
			Type type = FindAppletType(moniker);
			if (type == null || !typeof(VisualApplet).IsAssignableFrom(type))
				return new Result(UnknownMoniker, ResultSeverity.Error, "No applet is known by the moniker '" + moniker + "'.");
			applet = (VisualApplet)Activator.CreateInstance(type);
			applet.Instance = new AppletInstance { Id = Guid.NewGuid().ToString("N"), Moniker = moniker, ParentId = parentId, Callback = callback };
			if (Live != null)
				Live[applet.Instance.Id] = applet;
			return Result.Success;
		}

		/// <summary>Create, SetDefaultValues, the InitView overload that fits args, SaveStateSettings(true).</summary>
		public static Result Start(string moniker, string parentId, string callback, object[] args, out VisualApplet applet)
		{
			Result result = Create(moniker, parentId, callback, out applet);
			if (!result.IsSuccess)
				return result;
			result = applet.SetDefaultValues();
			if (result.IsSuccess)
				result = Invoke(applet, "InitView", args ?? new object[0]);
			if (result.IsSuccess)
				applet.SaveStateSettings(true);
			return result;
		}

		/// <summary>Makes the applet of a running instance again and restores its state.</summary>
		public static Result Load(string id, out VisualApplet applet)
		{
			applet = id == null || Live == null ? null : Live[id] as VisualApplet;
			if (applet != null)
				return Result.Success;
			AppletInstance instance = id == null ? null : Store[id] as AppletInstance;
			if (instance == null)
				return new Result(UnknownInstance, ResultSeverity.Error, "This window's applet has ended or its session has expired.");
			Type type = FindAppletType(instance.Moniker);
			if (type == null)
				return new Result(UnknownMoniker, ResultSeverity.Error, "No applet is known by the moniker '" + instance.Moniker + "'.");
			applet = (VisualApplet)Activator.CreateInstance(type);
			applet.Instance = instance;
			if (Live != null)
				Live[id] = applet;
			return applet.RetrieveStateSettings();
		}

		/// <summary>Runs work on a running applet; outside a web request it is saved at once.</summary>
		public static Result Run(string id, Func<VisualApplet, Result> work)
		{
			VisualApplet applet;
			Result result = Load(id, out applet);
			if (!result.IsSuccess)
				return result;
			result = work(applet);
			if (Live == null)
				applet.SaveStateSettings(true);
			return result;
		}

		/// <summary>Saves every applet this request touched, except those that ended.</summary>
		public static void SaveAll()
		{
			if (Live != null)
				foreach (VisualApplet applet in new ArrayList(Live.Values))
					applet.SaveStateSettings(true);
		}

		/// <summary>The running instances started by the one with that id.</summary>
		public static AppletInstance[] Children(string id)
		{
			return Store.Values.OfType<AppletInstance>().Where(i => i.ParentId == id && !i.Ended).ToArray();
		}

		/// <summary>Ends an instance and those it started: CleanUpStateSettings, then each is dropped from the session.</summary>
		public static void End(Applet applet)
		{
			foreach (AppletInstance child in Children(applet.Instance.Id))
				Run(child.Id, c => { End(c); return Result.Success; });
			applet.CleanUpStateSettings();
			applet.Instance.Ended = true;
			Store.Remove(applet.Instance.Id);
		}

		/// <summary>
		/// Calls the public method of that name whose parameters take args, the most derived one
		/// first; a method of one params object[] takes any args, and an int parameter takes a
		/// posted number.
		/// </summary>
		public static Result Invoke(object target, string name, object[] args)
		{
			MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.Name == name && Fits(m.GetParameters(), args))
				.OrderByDescending(m => Depth(m.DeclaringType))
				.ThenBy(m => IsParams(m.GetParameters()) ? 1 : 0)
				.FirstOrDefault();
			if (method == null)
				return new Result(UnknownRule, ResultSeverity.Error, "'" + name + "' is not a rule of " + target.GetType().Name + ".");
			object[] callArgs = IsParams(method.GetParameters()) && !(args.Length == 1 && args[0] is object[]) ? new object[] { args }
				: method.GetParameters().Select((p, i) => p.ParameterType == typeof(int) && args[i] is string ? int.Parse((string)args[i]) : args[i]).ToArray();
			try
			{
				return method.Invoke(target, callArgs) as Result ?? Result.Success;
			}
			catch (TargetInvocationException ex)
			{
				Exception inner = ex.InnerException ?? ex;
				ResultException rex = inner as ResultException;
				return rex != null && rex.Result != null ? rex.Result
					: new Result(RuleFailed, ResultSeverity.Exception, name + " failed: " + inner.Message);
			}
		}

		private static bool IsParams(ParameterInfo[] ps)
		{
			return ps.Length == 1 && ps[0].ParameterType == typeof(object[]) && ps[0].IsDefined(typeof(ParamArrayAttribute), false);
		}

		private static bool Fits(ParameterInfo[] ps, object[] args)
		{
			if (IsParams(ps))
				return true;
			if (ps.Length != args.Length)
				return false;
			for (int i = 0; i < ps.Length; i++)
			{
				Type t = ps[i].ParameterType;
				int number;
				if (t == typeof(int) && args[i] is string && int.TryParse((string)args[i], out number))
					continue;
				if (args[i] == null ? t.IsValueType : !t.IsInstanceOfType(args[i]))
					return false;
			}
			return true;
		}

		private static int Depth(Type type)
		{
			int depth = 0;
			for (; type != null; type = type.BaseType) depth++;
			return depth;
		}

		/// <summary>The page an instance shows in: its own, or that of the applet holding its container.</summary>
		public static AppletInstance PageOwner(AppletInstance instance)
		{
			while (instance != null && (instance.View == null || !instance.View.EndsWith(".aspx")))
				instance = instance.ParentId == null ? null : Store[instance.ParentId] as AppletInstance;
			return instance;
		}

		/// <summary>The URL of an instance's current view, with its id.</summary>
		public static string ViewUrl(AppletInstance instance)
		{
			string view = instance.View ?? "";
			if (HttpContext.Current != null && view.StartsWith("~"))
				view = VirtualPathUtility.ToAbsolute(view);
			return view + (view.Contains("?") ? "&" : "?") + "aid=" + instance.Id;
		}
	}
}
