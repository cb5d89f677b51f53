/*
 * Carries a numeric message id and one untyped parameter, both freely settable.
 */
using System;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
  public class AppMessage
  {
    public int id { get; set; }
    public Object parm1 { get; set; }

    public AppMessage()
    {

    }
  }
}
