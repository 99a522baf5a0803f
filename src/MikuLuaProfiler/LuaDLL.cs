namespace MikuLuaProfiler
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    /// <summary>
    /// Delegate type for a callback taking a raw state pointer and returning an int.
    /// </summary>
    public delegate int LuaCSFunction(IntPtr luaState);
}
