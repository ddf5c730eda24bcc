using System;

namespace CopaDoBrasil 
{
  /// <summary>
  /// Preserve the specified member.
  /// Apply this attribute to members to which the linker
  /// should not remove. For example member which are not
  /// used at compile-time but are used through reflection
  /// on runtime.
  /// <code>
  /// [preserve]
  /// public void BeScared()
  /// {
  /// }
  /// </code>
  /// </summary>
  public sealed class PreserveAttribute : Attribute
  {
    /// <summary>
    /// <para>
    /// If true, the member will be flagged with the XML preserve = all.
    /// </para>
    /// <para>
    /// If false, the member will be flagged with the XML preserve = fields.
    /// The two options cannot be reversed because of the need of backwards compatibility.
    /// </para>
    /// </summary>
    public bool AllMembers;

    /// <summary>
    /// Gets or sets a value indicating whether the casing, type and methods should be kept, 
    /// but the actual implementation of the method may be stripped.
    /// If true, the member will be flagged with the <cref="https://mono.github.io/custom_attributes-for-class_libs/LinkerCustomAttribute.html"/> conditional = true. 
    /// If false, the member will be flagged with the <cref="https://mono.github.io/custom_attributes-for-class_libs/LinkerCustomAttribute.html"/> conditional = false.
    /// </summary>
    public bool Conditional;
  }
}
