/*
 * Round-trips a sample TestObject through protobuf-net. Start serializes it into a memory stream
 * and writes those bytes to _Resource/_effect_info.bytes under the data path. It then rewinds the
 * stream, deserializes a copy and logs its text form. TestObject and InnerObject carry the
 * ProtoContract attributes, and their ToString methods build the logged multi-line text.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using System;
using System.Text;
using System.Collections.Generic;

public class ProtolBufTest : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        using (MemoryStream ms = new MemoryStream())
        {
            var to = new TestObject
            {
                StringAttr1 = "string 1",
                StringAttr2 = "string 2",
                IntAttr = 300,
                LongAttr = 1L,
                DecimalAttr = 34.10091m,
                FloatAttr = 12.3f,
                ArrayAttr = new[] { 600, -9, 0 },
                ListAttr = new List<string> { "string 3", "string 5" },
                EmbeddedAttr = new InnerObject
                {
                    Attr1 = "string 6",
                    Attr2 = new DateTime(2010, 2, 1),
                    Attr3 = false,
                    Attr4 = 8,
                    Attr5 = -63
                }
            };
            // Leaves the stream position at the end of the written bytes.
            Serializer.Serialize(ms, to);

            ms.Flush();
            // The rewind is needed for Deserialize, which reads from the current position; ToArray
            // copies the whole buffer regardless of position.
            ms.Position = 0;

            string file_path = Application.dataPath + "/_Resource/_effect_info.bytes";
            // Overwrites any existing file; the _Resource folder must already exist or
            // WriteAllBytes throws.
            File.WriteAllBytes(file_path, ms.ToArray());
            Debug.Log("Create scene effect info success!!" );

            var to2 = Serializer.Deserialize<TestObject>(ms);
            Debug.Log(to2);
        }

        
        
    }
}

/// <summary>
/// Message contract whose ProtoMember numbers are the field tags on the wire; changing a tag makes
/// bytes written earlier decode into the wrong member or none at all.
/// </summary>
[ProtoContract]
public class TestObject
{
    [ProtoMember(1)]
    public string StringAttr1 { get; set; }

    [ProtoMember(2)]
    public string StringAttr2 { get; set; }

    [ProtoMember(3)]
    public Int32 IntAttr { get; set; }

    [ProtoMember(4)]
    public Int64 LongAttr { get; set; }

    [ProtoMember(5)]
    public Decimal DecimalAttr { get; set; }

    [ProtoMember(6)]
    public float FloatAttr { get; set; }

    [ProtoMember(7)]
    public Int32[] ArrayAttr { get; set; }

    [ProtoMember(8)]
    public IList<String> ListAttr { get; set; }

    [ProtoMember(9)]
    public InnerObject EmbeddedAttr { get; set; }

    /// <summary>
    /// Builds an indented, CRLF-separated dump; a null array, list or embedded member is left out
    /// entirely.
    /// </summary>
    public override String ToString()
    {
        StringBuilder sbuf = new StringBuilder()
            .Append("TestObject {\r\n")
            .Append("   StringAttr1: \"").Append(StringAttr1).Append("\",\r\n")
            .Append("   StringAttr2: \"").Append(StringAttr2).Append("\",\r\n")
            .Append("   IntAttr: ").Append(IntAttr).Append(",\r\n")
            .Append("   LongAttr: ").Append(LongAttr).Append(",\r\n")
            .Append("   DecimalAttr: ").Append(DecimalAttr).Append(",\r\n")
            .Append("   FloatAttr: ").Append(FloatAttr).Append(",\r\n");
        if (ArrayAttr != null)
        {
            sbuf.Append("   ArrayAttr: [ ");
            foreach (int i in ArrayAttr)
            {
                sbuf.Append(i).Append(", ");
            }
            // Drops the comma and space after the last element, so 600, -9, 0 prints as [ 600, -9,
            // 0 ].
            sbuf.Remove(sbuf.Length - 2, 2);
            sbuf.Append(" ],\r\n");
        }
        if (ListAttr != null)
        {
            sbuf.Append("   ListAttr: [ ");
            foreach (string s in ListAttr)
            {
                sbuf.Append('"').Append(s).Append("\", ");
            }
            sbuf.Remove(sbuf.Length - 2, 2);
            sbuf.Append(" ],\r\n");
        }
        if (EmbeddedAttr != null)
        {
            sbuf.Append("   EmbeddedAttr: ").Append(EmbeddedAttr.ToString()).Append("\r\n");
        }
        return sbuf.Append("}").ToString();
    }
}

/// <summary>
/// Nested message stored inside TestObject under tag 9; its own tags 1, 2, 3, 6 and 9 leave gaps,
/// which protobuf allows, and the numbers alone decide the encoding.
/// </summary>
[ProtoContract]
public class InnerObject
{
    [ProtoMember(1)]
    public string Attr1 { get; set; }

    [ProtoMember(2)]
    public DateTime Attr2 { get; set; }

    [ProtoMember(3)]
    public Boolean Attr3 { get; set; }

    [ProtoMember(6)]
    public Byte Attr4 { get; set; }

    [ProtoMember(9)]
    public SByte Attr5 { get; set; }

    public override String ToString()
    {
        // Prints only the date part of Attr2, so any time of day is not shown.
        return new StringBuilder()
            .Append("{\r\n")
            .Append("      Attr1: \"").Append(Attr1).Append("\",\r\n")
            .Append("      Attr2: \"").Append(Attr2.ToString("yyyy-MM-dd")).Append("\",\r\n")
            .Append("      Attr3: ").Append(Attr3).Append(",\r\n")
            .Append("      Attr4: ").Append(Attr4).Append(",\r\n")
            .Append("      Attr5: ").Append(Attr5).Append("\r\n")
            .Append("   }").ToString();
    }
}
