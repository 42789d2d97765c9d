/// <summary>
/// Gives this assembly's code NativeModule's static engine calls and allocator.
/// </summary>
internal class Module1 : Talvato.NativeModule { }
