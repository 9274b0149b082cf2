using System.Collections;
using Welririx.Core;
using Welririx.UI.Web.Controls;

namespace Welririx.UI.Web
{
	/// <summary>
	/// A record viewer. Opened from a grid of its parent, it keeps the keys of that grid, and its
	/// Next and Previous (rules InfoNext, InfoPrevious) move through them.
	/// </summary>
	public abstract class InfoViewerApplet : VisualApplet
	{
		/// <summary>Binds the viewer to the record of that key; the keys of the grid it was opened from are kept.</summary>
		public Result InitInfoViewer(object key, string compListId)
		{
			PrimaryKey = key;
			SaveStateValue("InfoViewerComp", compListId);
			VisualApplet parent = null;
			if (Instance.ParentId != null)
				AppletRuntime.Load(Instance.ParentId, out parent);
			GridState grid = parent == null || parent.VContext.SourceID == null ? null : parent.GetControlValue(parent.VContext.SourceID) as GridState;
			ArrayList keys = new ArrayList();
			if (grid != null && grid.Table != null)
				foreach (System.Data.DataRow row in grid.Table.Rows)
					keys.Add(Converter.CastToString(grid.KeyOf(row)));
			SaveStateValue("InfoViewerKeys", keys);
			return Result.Success;
		}

		public virtual Result InfoNextButtonClicked(object key, bool windowClosed) { return Show(key); }

		public virtual Result InfoPreviousButtonClicked(object key, bool windowClosed) { return Show(key); }

		/// <summary>The viewer's record becomes the one of that key: its component is loaded by it.</summary>
		private Result Show(object key)
		{
			PrimaryKey = key;
			Welririx.Core.Business.Component record = CompList.GetByID(GetStateValue("InfoViewerComp") as string) as Welririx.Core.Business.Component;
			if (record == null)
				return Result.Success;
			record.PrimaryKey = key;
			return record.LoadByKey();
		}

		/// <summary>Keeps the edits of an editable grid of the viewer; the viewers save theirs.</summary>
		protected virtual Result UpdateGridRows(GridState state) { return Result.Success; }

		public Result InfoNext() { return Move(1); }

		public Result InfoPrevious() { return Move(-1); }

		private Result Move(int step)
		{
			ArrayList keys = GetStateValue("InfoViewerKeys") as ArrayList ?? new ArrayList();
			int at = keys.IndexOf(Converter.CastToString(PrimaryKey)) + step;
			if (at < 0 || at >= keys.Count)
				return OpenMessageBox(step > 0 ? "This is the last record." : "This is the first record.");
			object key = Converter.CastToInt(keys[at]);
			return step > 0 ? InfoNextButtonClicked(key, false) : InfoPreviousButtonClicked(key, false);
		}
	}
}
