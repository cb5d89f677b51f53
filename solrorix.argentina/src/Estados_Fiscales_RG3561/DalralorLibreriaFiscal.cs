/*
 * Two plain status holders: each private bool starts false and is read and written only through
 * its own getter and setter, with no checks and no links between flags.
 */
namespace solrorix.argentina.Estados_Fiscales_RG3561 {
    /// <summary>
    /// Estado Fiscal
    /// Ej: Memoria Fiscal Llena 
    /// </summary>
    public class EstadoFiscal {
        private bool ErrorMemoriaFiscal = false;
        private bool ErrorMemoriaTrabajo = false;
        private bool ErrorMemoriaAuditoria = false;
        /// <summary>
        /// ErrorGeneral is not derived from the specific error flags around it; it changes only
        /// through its own setter.
        /// </summary>
        private bool ErrorGeneral = false;
        private bool ErrorParametro = false;
        private bool ErrorEstado = false;
        private bool ErrorAritmetico = false;
        /// <summary>
        /// MemoriaFiscalLlena and MemoriaFiscalCasiLlena are separate flags; setting one leaves the
        /// other as it was, so both can be true at once.
        /// </summary>
        private bool MemoriaFiscalLlena = false;
        private bool MemoriaFiscalCasiLlena = false;
        private bool MemoriaFiscalInicializada = false;
        /// <summary>
        /// DocumentoFiscalAbierto and DocumentoAbierto are likewise independent, and neither setter
        /// touches the other.
        /// </summary>
        private bool DocumentoFiscalAbierto = false;
        private bool DocumentoAbierto = false;
        private bool ErrorEjecucion = false;

        /// <summary>
        /// Setters overwrite the stored value unconditionally; repeating the current value has no
        /// further effect.
        /// </summary>
        public void setErrorMemoriaFiscal(bool ErrorMemoriaFiscal) {
            this.ErrorMemoriaFiscal = ErrorMemoriaFiscal;
        }

        /// <summary>
        /// Getters return the last value set, or false on a fresh instance.
        /// </summary>
        public bool getErrorMemoriaFiscal() {
            return this.ErrorMemoriaFiscal;
        }

        public void setErrorMemoriaTrabajo(bool ErrorMemoriaTrabajo) {
            this.ErrorMemoriaTrabajo = ErrorMemoriaTrabajo;
        }

        public bool getErrorMemoriaTrabajo() {
            return this.ErrorMemoriaTrabajo;
        }

        public void setErrorMemoriaAuditoria(bool ErrorMemoriaAuditoria) {
            this.ErrorMemoriaAuditoria = ErrorMemoriaAuditoria;
        }

        public bool getErrorMemoriaAuditoria() {
            return this.ErrorMemoriaAuditoria;
        }

        public void setErrorGeneral(bool ErrorGeneral) {
            this.ErrorGeneral = ErrorGeneral;
        }

        public bool getErrorGeneral() {
            return this.ErrorGeneral;
        }

        public void setErrorParametro(bool ErrorParametro) {
            this.ErrorParametro = ErrorParametro;
        }

        public bool getErrorParametro() {
            return this.ErrorParametro;
        }

        public void setErrorEstado(bool ErrorEstado) {
            this.ErrorEstado = ErrorEstado;
        }

        public bool getErrorEstado() {
            return this.ErrorEstado;
        }

        public void setErrorAritmetico(bool ErrorAritmetico) {
            this.ErrorAritmetico = ErrorAritmetico;
        }

        public bool getErrorAritmetico() {
            return this.ErrorAritmetico;
        }

        public void setMemoriaFiscalLlena(bool MemoriaFiscalLlena) {
            this.MemoriaFiscalLlena = MemoriaFiscalLlena;
        }

        public bool getMemoriaFiscalLlena() {
            return this.MemoriaFiscalLlena;
        }

        public void setMemoriaFiscalCasiLlena(bool MemoriaFiscalCasiLlena) {
            this.MemoriaFiscalCasiLlena = MemoriaFiscalCasiLlena;
        }

        public bool getMemoriaFiscalCasiLlena() {
            return this.MemoriaFiscalCasiLlena;
        }

        public void setMemoriaFiscalInicializada(bool MemoriaFiscalInicializada) {
            this.MemoriaFiscalInicializada = MemoriaFiscalInicializada;
        }

        public bool getMemoriaFiscalInicializada() {
            return this.MemoriaFiscalInicializada;
        }

        public void setDocumentoFiscalAbierto(bool DocumentoFiscalAbierto) {
            this.DocumentoFiscalAbierto = DocumentoFiscalAbierto;
        }

        public bool getDocumentoFiscalAbierto() {
            return this.DocumentoFiscalAbierto;
        }

        public void setDocumentoAbierto(bool DocumentoAbierto) {
            this.DocumentoAbierto = DocumentoAbierto;
        }

        public bool getDocumentoAbierto() {
            return this.DocumentoAbierto;
        }

        public void setErrorEjecucion(bool ErrorEjecucion) {
            this.ErrorEjecucion = ErrorEjecucion;
        }

        public bool getErrorEjecucion() {
            return this.ErrorEjecucion;
        }
    }
    /// <summary>
    /// Estado de la impresora
    /// </summary>
    public class EstadoImpresora {
        /// <summary>
        /// Same pattern as EstadoFiscal: eight independent flags, all false on a new instance.
        /// </summary>
        private bool ImpresoraOcupada = false;
        private bool ErrorImpresora = false;
        private bool ImpresoraOffLine = false;
        /// <summary>
        /// FaltaPapelJournal and FaltaPapelReceipt are tracked separately, so each must be set on
        /// its own.
        /// </summary>
        private bool FaltaPapelJournal = false;
        private bool FaltaPapelReceipt = false;
        private bool TapaAbierta = false;
        private bool CajonAbierto = false;
        /// <summary>
        /// OrLogico is stored like any other flag and is not computed from the other fields, so a
        /// caller that wants it to reflect them must set it.
        /// </summary>
        private bool OrLogico = false;

        /// <summary>
        /// Setting ImpresoraOcupada does not affect ErrorImpresora or ImpresoraOffLine; each state
        /// is written on its own.
        /// </summary>
        public void setImpresoraOcupada(bool ImpresoraOcupada) {
            this.ImpresoraOcupada = ImpresoraOcupada;
        }

        public bool getImpresoraOcupada() {
            return this.ImpresoraOcupada;
        }

        public void setErrorImpresora(bool ErrorImpresora) {
            this.ErrorImpresora = ErrorImpresora;
        }

        public bool getErrorImpresora() {
            return this.ErrorImpresora;
        }

        public void setImpresoraOffLine(bool ImpresoraOffLine) {
            this.ImpresoraOffLine = ImpresoraOffLine;
        }

        public bool getImpresoraOffLine() {
            return this.ImpresoraOffLine;
        }

        public void setFaltaPapelJournal(bool FaltaPapelJournal) {
            this.FaltaPapelJournal = FaltaPapelJournal;
        }

        public bool getFaltaPapelJournal() {
            return this.FaltaPapelJournal;
        }

        public void setFaltaPapelReceipt(bool FaltaPapelReceipt) {
            this.FaltaPapelReceipt = FaltaPapelReceipt;
        }

        public bool getFaltaPapelReceipt() {
            return this.FaltaPapelReceipt;
        }

        public void setTapaAbierta(bool TapaAbierta) {
            this.TapaAbierta = TapaAbierta;
        }

        public bool getTapaAbierta() {
            return this.TapaAbierta;
        }

        public void setCajonAbierto(bool CajonAbierto) {
            this.CajonAbierto = CajonAbierto;
        }

        public bool getCajonAbierto() {
            return this.CajonAbierto;
        }

        /// <summary>
        /// Overwrites OrLogico without looking at the other flags, so its value can disagree with
        /// them.
        /// </summary>
        public void setOrLogico(bool OrLogico) {
            this.OrLogico = OrLogico;
        }

        public bool getOrLogico() {
            return this.OrLogico;
        }
    }
}
