/*
 * An exception that carries an id, a title and a description, all set by its constructor and
 * writable later; the base Exception message stays the default.
 */
using System;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
  public class ConfigurationNeededException : Exception
  {
    public ConfigurationNeededException(int id, string title, string description) : base()
    {
      this.id = id;
      this.title = title;
      this.description = description;
    }

  public int id { get; set; }
    public string title { get; set; }

  public string description { get; set; }
}
}
