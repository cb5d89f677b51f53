using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The iPad product books (Products tab, iPad admin), edited in the grid.</summary>
    public class BookList : ObjectListForm
    {
        public BookList(AppSession session) : base(session, typeof(Book), "iPad Books", true)
        {
            AddColumn(nameof(Book.Code), "Code");
            AddColumn(nameof(Book.description), "Description");
        }
    }
}
