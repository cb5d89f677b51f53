/*
 * IRequestStatus implementation holding a state and a message. A new instance starts as Pending
 * with the message Pending. The copying constructor takes both values from another status and
 * throws a NullReferenceException if that argument is null.
 */
using System;

using Galtefen.JSMS.Business.Interfaces.Contracts;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
	public class RequestStatusDTO : IRequestStatus
	{
		public RequestState State { get; set; }
		public String StatusMessage { get; set; }

		public RequestStatusDTO()
		{
			this.StatusMessage = "Pending";
			this.State = RequestState.Pending;
		}

		public RequestStatusDTO(IRequestStatus clone)
		{
			this.StatusMessage = clone.StatusMessage;
			this.State = clone.State;
		}

	}
}
