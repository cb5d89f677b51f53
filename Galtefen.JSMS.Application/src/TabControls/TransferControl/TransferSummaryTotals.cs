namespace Galtefen.JSMS.Application.TabControls.TransferControl {
}
