#pragma warning disable preferThis
namespace Galtefen.JSMS.Business.Annotations {
  using System;


  /// <summary>
  /// Indicates that marked element should be localized or not.
  /// </summary>
  /// <example><code>
  /// [LocalizationRequiredAttribute(true)]
  /// public class Foo {
  ///   private string str = "my string"; // Warning: Localizable string
  /// }
  /// </code></example>
  [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
  public sealed class LocalizationRequiredAttribute : Attribute {
    /// <summary>
    /// The parameterless form marks the element as requiring localization, the same as passing
    /// true.
    /// </summary>
    public LocalizationRequiredAttribute() : this(true) {
    }

    public LocalizationRequiredAttribute(bool required) {
      Required = required;
    }

    /// <summary>
    /// Set only through the constructors; the private setter keeps the value fixed once the
    /// attribute is built.
    /// </summary>
    [UsedImplicitly]
    public bool Required { get; private set; }

    public override bool Equals(object obj) {
      LocalizationRequiredAttribute attribute = obj as LocalizationRequiredAttribute;
      // Equal only to another instance of this type with the same Required value; null or any
      // other object gives false.
      return attribute != null && attribute.Required == Required;
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }
  }

  /// <summary>
  /// Indicates that marked method builds string by format pattern and (optional) arguments.
  /// Parameter, which contains format string, should be given in constructor.
  /// The format string should be in <see cref="string.Format(string,object[])" />-like form.
  /// </summary>
  [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class StringFormatMethodAttribute : Attribute {
    /// <param name="formatParameterName">Specifies which parameter of an annotated method should be treated as the Format String</param>
    public StringFormatMethodAttribute(string formatParameterName) {
      // Stores the parameter name as given; nothing here checks that the annotated method has such
      // a parameter.
      FormatParameterName = formatParameterName;
    }

    [UsedImplicitly]
    public string FormatParameterName { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
  public sealed class InvokerParameterNameAttribute : Attribute {
  }

  /// <summary>
  /// Applied to an attribute type, specifies the base type that types marked with that attribute are required to derive from.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
  [BaseTypeRequired(typeof(Attribute))]
  public sealed class BaseTypeRequiredAttribute : Attribute {
    /// <summary>
    /// The single base type is wrapped in a one-element array, so BaseTypes is never null after
    /// construction.
    /// </summary>
    public BaseTypeRequiredAttribute(Type baseType) {
      BaseTypes = new[] { baseType };
    }

    public Type[] BaseTypes { get; private set; }
  }

  /// <summary>
  /// Marks publicly available API, which is treated as used even without visible usages.
  /// </summary>
  [MeansImplicitUse]
  public sealed class PublicAPIAttribute : Attribute {
    public PublicAPIAttribute() {
    }

    /// <summary>
    /// The comment text is accepted at the usage site but is not stored anywhere.
    /// </summary>
    public PublicAPIAttribute(string comment) {
    }
  }

  [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
  public sealed class InstantHandleAttribute : Attribute {
  }

  /// <summary>
  /// Indicates that a method does not make any observable state changes.
  /// The same as <c>System.Diagnostics.Contracts.PureAttribute</c>
  /// </summary>
  /// <example><code>
  /// [Pure] int Multiply(int x, int y) { return x * y; }
  /// public void Foo() {
  ///   const int a = 2, b = 2;
  ///   Multiply(a, b); // Waring: Return value of pure method is not used
  /// }
  /// </code></example>
  [AttributeUsage(AttributeTargets.Method, Inherited = true)]
  public sealed class PureAttribute : Attribute {
  }

  // ASP.NET MVC attributes
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcMasterAttribute : Attribute {
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcModelTypeAttribute : Attribute {
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute {
  }

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
  public sealed class AspMvcSupressViewErrorAttribute : Attribute {
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcDisplayTemplateAttribute : Attribute {
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcEditorTemplateAttribute : Attribute {
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class AspMvcViewAttribute : PathReferenceAttribute {
  }

  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
  public sealed class AspMvcActionSelectorAttribute : Attribute {
  }

  // Razor attributes
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
  public sealed class RazorSectionAttribute : Attribute {
  }
}
#pragma warning restore preferThis
