/*
 * Lets an object raise an event when a logoff is requested.
 */
namespace Galtefen.JSMS.Application.Tab {
    using System;

    public interface IRequestsLogoff {
        event LogoffRequested OnLogoffRequested;
    }

    public delegate void LogoffRequested(object sender, EventArgs e);
}
