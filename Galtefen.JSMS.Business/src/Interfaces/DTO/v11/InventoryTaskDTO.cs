/*
 * Describes an inventory counting task assigned to a user, with status, due date, location and
 * vendor, and the counted items in taskDetails.
 */
using System;
using System.Collections.Generic;


namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class InventoryTaskDTO : BaseDTO {
    /// <summary>
    /// A public field rather than a property; the constructor starts it as an empty list so details
    /// can be added right away.
    /// </summary>
    public List <InventoryTaskDetailDTO> taskDetails;
    public int assignedUser { get; set; }
    public int status { get; set; }
    public DateTime dueDate { get; set; }
    public bool hasStarted { get; set; }
    public Guid gid { get; set; }
    /// <summary>
    /// locationGid and vendorGid are strings here, whereas the detail rows hold Guid values.
    /// </summary>
    public string locationGid { get; set; }
    public string vendorGid { get; set; }
    public string vendorName { get; set; }
	public string title { get; set; }

    public InventoryTaskDTO() {
      taskDetails = new List<InventoryTaskDetailDTO>();
    }
  }


}
