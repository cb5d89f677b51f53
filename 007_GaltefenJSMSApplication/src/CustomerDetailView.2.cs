using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application;

public partial class CustomerDetailView : DetailViewBaseForm
{
}
