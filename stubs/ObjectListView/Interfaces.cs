// Stand-in for the ObjectListView library: the interfaces that the library's pieces in
// src/BrightIdeasSoftware implement or name.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Lets an ObjectListView start a drag of its rows.
    /// </summary>
    public interface IDragSource
    {
        Object StartDrag(ObjectListView olv, MouseButtons button, OLVListItem item);
        DragDropEffects GetAllowedEffects(Object data);
        void EndDrag(Object dragObject, DragDropEffects effect);
    }

    /// <summary>
    /// The look of a row or a cell.
    /// </summary>
    public interface IItemStyle
    {
        Font Font { get; set; }
        FontStyle FontStyle { get; set; }
        Color ForeColor { get; set; }
        Color BackColor { get; set; }
    }

    /// <summary>
    /// Something drawn over the list.
    /// </summary>
    public interface IOverlay
    {
    }

    /// <summary>
    /// Something drawn over a row or a cell.
    /// </summary>
    public interface IDecoration : IOverlay
    {
    }
}
