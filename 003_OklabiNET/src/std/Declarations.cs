/*
 * Opaque value types that reserve a fixed number of bytes for native objects, each with a static
 * Destroy that passes a pointer to the struct to a Module1 function. The file also declares
 * assembly attribute classes and exception types. The single private field only gives each struct
 * a member; StructLayout Size fixes the totals at 32, 12, 16 and 12 bytes.
 */
namespace std {
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
public struct StringBlock {
private long daten;

/// <summary>
/// Destroy takes the block by pointer, so it acts on the instance in place, and the pointer must
/// refer to a live StringBlock.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
public static unsafe void Destroy(  std.StringBlock* block) {
Module1.ceg(block);
}
}
}
namespace Oklabi {
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
unsafe public struct Text {
private int daten;

[System.Runtime.CompilerServices.SpecialName]
public static unsafe void Destroy(  Oklabi.Text* text) {
Module1.cum(text);
}
}
}
namespace std {
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct exception_ptr {
private long daten;

[System.Runtime.CompilerServices.SpecialName]
public static unsafe void Destroy(  std.exception_ptr* ausnahme) {
Module1.bxo(ausnahme);
}
}
}
namespace Oklabi {
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
internal struct FixMe {
private int daten;

[System.Runtime.CompilerServices.SpecialName]
public static unsafe void Destroy(  Oklabi.FixMe* objekt) {
Module1.cpb(objekt);
}
}
}
namespace vc.cppcli.attributes.o {
using System;
/// <summary>
/// One of three identical attribute classes in separate namespaces. Each can be applied to an
/// assembly more than once, and its constructor keeps no copy of name.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly,  AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute {
public  CppInlineNamespaceAttribute( string name) {
}
}
}
namespace vc.cppcli.attributes.c {
using System;
[AttributeUsage(AttributeTargets.Assembly,  AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute {
public  CppInlineNamespaceAttribute( string name) {
}
}
}
namespace vc.cppcli.attributes.x {
using System;
[AttributeUsage(AttributeTargets.Assembly,  AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute {
public  CppInlineNamespaceAttribute( string name) {
}
}
}
namespace vc.cppcli.modopts {
internal class IsChar8_t {
public  IsChar8_t() {
}
}
}
namespace CppModuleExceptions {
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
/// <summary>
/// The protected (SerializationInfo, StreamingContext) constructor lets serialized instances be
/// rebuilt. The other constructors only forward message and inner exception to System.Exception.
/// </summary>
[Serializable]
internal class Exception : System.Exception {
protected  Exception( SerializationInfo info,  StreamingContext context) : base(info, context) {
}

public  Exception( string message,  System.Exception innerException) : base(message, innerException) {
}

public  Exception( string message) : base(message) {
}
}
[Serializable]
internal class ModuleLoadException : System.Exception {
/// <summary>
/// Fixed message text for a second exception that follows the one that stopped the module from
/// loading; it ends with a newline.
/// </summary>
public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

protected  ModuleLoadException( SerializationInfo info,  StreamingContext context) : base(info, context) {
}

public  ModuleLoadException( string message,  System.Exception innerException) : base(message, innerException) {
}

public  ModuleLoadException( string message) : base(message) {
}
}
}
