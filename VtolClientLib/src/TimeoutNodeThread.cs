/*
 * Expires idle nodes of a DinamicVtolClient on a thread started by the constructor, polling once a
 * second until IsEnded and passing any node whose ObtainedDate is older than the limit to
 * ClearNode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    [ComVisible(true)]
    [ProgId("VtolClientLib.TimeoutNodeThread")]
    [Guid("8A3CAF85-76DA-4271-B4C1-0180313ED181")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    class TimeoutNodeThread
    {
        public DinamicVtolClient m_dinamicVtolClient = null;

        public TimeoutNodeThread(DinamicVtolClient dinamicVtolClient)
        {
            this.m_dinamicVtolClient = dinamicVtolClient;

            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
            thread.Start();
        }

        public void Run()
        {

            // Default expiry of 600000 ms, replaced by the TimeOutExpirationNode parameter when it
            // is set.
            int iTimeout = 600000;

            if (m_dinamicVtolClient.GetParameter(VtolParam.TimeOutExpirationNode) != null)
            {
                iTimeout = int.Parse(m_dinamicVtolClient.GetParameter(VtolParam.TimeOutExpirationNode).ToString());
            }

            while (!m_dinamicVtolClient.IsEnded())
            {
                System.Collections.IEnumerator iterator = m_dinamicVtolClient.GetNodes();
                while (iterator.MoveNext())
                {
                    VtolNode vtolNode = (VtolNode)iterator.Current;
                    long obtainedDate = vtolNode.ObtainedDate;

                    long time = System.Environment.TickCount;

                    // With a 600000 limit, a node obtained at tick 1000 expires once TickCount
                    // passes 601000.
                    if ((time - obtainedDate) > iTimeout)
                    {
                        m_dinamicVtolClient.ClearNode(vtolNode);

                        // Stops the scan after clearing one node, so at most one node expires per
                        // one-second pass.
                        break;
                    }
                }

                System.Threading.Thread.Sleep(1000);
            }
        }
    }
}
