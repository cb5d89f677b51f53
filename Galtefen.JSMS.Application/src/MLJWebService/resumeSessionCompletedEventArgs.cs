namespace Galtefen.JSMS.Application.MLJWebService {

    /// <summary>
    /// The outcome of the web service's asynchronous resumeSession call, in the form of a generated
    /// web-service proxy's completion arguments (the results array it hands back).
    /// </summary>
    public class resumeSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private readonly object[] results;

        internal resumeSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public object Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this.results[0];
            }
        }
    }
}
