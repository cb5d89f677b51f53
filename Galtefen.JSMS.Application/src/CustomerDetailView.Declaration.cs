using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application.Customer.DetailView;

public partial class CustomerDetailView : DetailViewBaseForm
{
}
