/*
 * A single validation message with an id, text and optional property name. The int constructor
 * stores the id as its decimal string, so 7 and "7" are treated as the same id.
 */
namespace Galtefen.Framework.Business.Model.Base;

public class ValidationError
{
	public string id;

	public string message;

	public string propertyName;

	public ValidationErrors validationErrors;

	public const string codeSERIAL_MISMATCH = "VESERMIS";

	public ValidationError(int i, string m, string p)
		: this(i.ToString(), m, p)
	{
	}

	public ValidationError(string i, string m)
		: this(i, m, null)
	{
	}

	public ValidationError(string i, string m, string p)
	{
		id = i;
		message = m;
		propertyName = p;
	}
}
