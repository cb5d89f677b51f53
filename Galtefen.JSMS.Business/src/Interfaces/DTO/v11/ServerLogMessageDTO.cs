/*
 * One server log entry with its timestamp, message text and level, where Level is a free string
 * rather than an enum.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class ServerLogMessageDTO {
    public int Id { get; set; }
    public DateTime TimeStamp { get; set; }
    public string Message { get; set; }
    public string Level { get; set; }
	}

}
