using System;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel
{
    /// <summary>
    /// The book being designed, as its sheets see it: its id (the parent of its sheets in the
    /// tree), the orientation its sheets are laid out in, and the counter that gives new, not yet
    /// saved items their temporary (negative) ids.
    /// </summary>
    public class BookVm
    {
        /// <summary>The next temporary id; counts down from -1.</summary>
        public static int cur_id = -1;

        public Guid Gid { get; set; } = Guid.NewGuid();

        public bool UsePotraitCoordinates { get; set; }
    }

    /// <summary>A node of the book's tree: its parent and its place among its siblings.</summary>
    public interface ITreeListItem
    {
        int SortOrder { get; }

        Guid ParentGid { get; }
    }
}
