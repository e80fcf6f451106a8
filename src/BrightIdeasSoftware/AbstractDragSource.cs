using System;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
	/// <summary>
	/// AbstractDragSource provides an empty implementation of IDragSource. Implementors of IDragSource
	/// may extend this class to prevent their class hierarchy from breaking when IDragSource methods are
	/// added or changed.
	/// </summary>
	public class AbstractDragSource : IDragSource
	{
		#region Public methods

		/// <summary>
		/// Every member does nothing: no drag object, no allowed effects, no work when the drag
		/// ends. Subclasses override only what they need.
		/// </summary>
		public virtual Object StartDrag(ObjectListView olv, MouseButtons button, OLVListItem item) {
			return null;
		}

		public virtual DragDropEffects GetAllowedEffects(Object data) {
			return DragDropEffects.None;
		}

		public virtual void EndDrag(Object dragObject, DragDropEffects effect) {
		}
		
		#endregion
	}
}
