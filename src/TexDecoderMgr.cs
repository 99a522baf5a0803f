/*
 * Enums for texture decode priority and decode type, plus a record pairing a key name with its
 * decode type.
 */
using ICSharpCode.SharpZipLib.Zip;
using LuaInterface;
using Newtonsoft.Json;
using UnityEngine;

public enum TexDecodePriority
{
    NORMAL,
    PARTICLE,
    MODEL,
    MAINROLE,
    SCENE
}
[DoNotToLua]
public enum TexDecodeType
{
    JPG2PNG,
    RGB565,
    WebP
}
public struct TexDecoderData
{
    public string KeyName;
    public TexDecodeType DecodeType;
}
