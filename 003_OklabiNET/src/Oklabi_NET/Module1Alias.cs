// The native calls of the wrapper (Module1) are named without namespace also from the std, msclr and Oklabi
// namespaces of this part; they all mean the native side's Oklabi_NET.Module1.
global using Module1 = Oklabi_NET.Module1;
