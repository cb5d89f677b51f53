/*
 * Carries an error flag and a message. WithError and WithSuccess change this same instance and
 * return it, so calls can be chained.
 */
namespace Galtefen.CharmSysCloud.Dto
{
    public class ResultsDto
    {
        public bool Errored { get; set; }

        public string Message { get; set; }

        public ResultsDto()
        {
            Errored = false;
            Message = null;
        }

        public ResultsDto WithError(string message)
        {
            Errored = true;
            Message = message;

            return this;
        }

        public ResultsDto WithSuccess()
        {
            Errored = false;
            // After WithSuccess, Message is an empty string, while a freshly constructed instance
            // holds null.
            Message = "";

            return this;
        }
    }
}
